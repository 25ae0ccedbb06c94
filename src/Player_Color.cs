/*
 * Tints the object's material from a shared colour index that any code can change through the
 * static color field. Start loads the saved index from the PlayerPrefs key color, using 6 if none
 * is stored.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Color : MonoBehaviour
{
    [NonSerialized]
    public static int color = 6;

    void Start()
    {
        color = PlayerPrefs.GetInt("color", 6);
    }

    /// <summary>
    /// Runs every frame, so a new color value shows on the next frame; an index outside 1 to 8
    /// leaves the current tint.
    /// </summary>
    void Update()
    {
        if (color == 1)
            GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255);
        if (color == 2)
            GetComponent<Renderer>().material.color = new Color32(167, 46, 0, 255);
        if (color == 3)
            GetComponent<Renderer>().material.color = new Color32(110, 110, 110, 255);
        if (color == 4)
            GetComponent<Renderer>().material.color = new Color32(51, 3, 70, 255);

        if (color == 5)
            GetComponent<Renderer>().material.color = new Color32(131, 0, 0, 255);
        if (color == 6)
            GetComponent<Renderer>().material.color = new Color32(131, 107, 0, 255);
        if (color == 7)
            GetComponent<Renderer>().material.color = new Color32(6, 32, 76, 255);
        if (color == 8)
            GetComponent<Renderer>().material.color = new Color32(106, 139, 0, 255);
    }
}
