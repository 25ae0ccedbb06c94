/*
 * Extends the road when the player reaches a trigger on the current piece. Start records the
 * parent piece's z in Controller.levelPositionZ, and on the player's entry a new piece is
 * instantiated at that z plus distance before this trigger removes itself. Each new piece's own
 * trigger then records its z, so the road grows one piece at a time.
 */
using System;
[Serializable]
public class Level_Creator : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] level;
    public int levelQTY;
    public UnityEngine.GameObject player;
    public float distance;
    [NonSerialized]
    public static bool changeLevel;
    [NonSerialized]
    public static int level_number;
    [NonSerialized]
    public static int level_count = 1;
    
    public Level_Creator()
    {
        levelQTY = 3;
    }
    
    public virtual void Start()
    {
        this.player = UnityEngine.GameObject.Find("Player");
        // Requires a parent; the shared z is overwritten whenever any piece's trigger starts, so
        // the next piece is placed from the most recently started one.
        Controller.levelPositionZ = transform.parent.position.z;
    }
    
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if ((other.tag == "Player"))
        {
            UnityEngine.GameObject level_Clone = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.level[GamePlayController.level_number]);
            float levelZ = (Controller.levelPositionZ + this.distance);
            UnityEngine.Vector3 levelPosition = level_Clone.transform.position;
            levelPosition.z = levelZ;
            level_Clone.transform.position = levelPosition;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
