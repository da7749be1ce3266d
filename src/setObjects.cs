/*
 * Fills level pieces with pickups and obstacles when this object's trigger touches marker
 * colliders. A marker whose name contains "s_Other" gets a random item roll, and one containing
 * "setObs" gets an obstacle roll; the marker's parent becomes the host. Each placement takes a
 * random object from a pool list on the shared BGLooper_sky.ins, activates it, parents it to the
 * host, removes it from that pool and moves it above the host. An empty pool, or a roll that maps
 * to no item, leaves the host bare.
 */
using UnityEngine;

public class setObjects : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.name.Contains("s_Other"))
        {
            // The marker collider is turned off first, so touching the same marker again cannot
            // roll a second item for its host.
            coll.enabled = false;
            int elementAmount;
            GameObject activeObject;

            //Random.Range is random between min and max - 1
            elementAmount = Random.Range(0, 8);
            //element amount is for setting value of the spawned object's list.
            activeObject = coll.transform.parent.gameObject;
           
            // With the integer form of Random.Range the roll is 0 to 7, and each value selects one
            // branch of setObject.
            setObject(elementAmount, activeObject);
        }else if (coll.name.Contains("setObs"))
        {
            // This marker is turned off for the same reason as the item marker, so each obstacle
            // marker rolls only once.
            coll.enabled = false;
            int obstacle;
            GameObject obs;
            // The roll is 0 or 1, and only 0 places an obstacle, so about half of the obstacle
            // markers stay empty.
            obstacle = Random.Range(0, 2);
            obs = coll.transform.parent.gameObject;
            setObstacle(obstacle, obs);
        }
    }

    /// <summary>
    /// Takes the rolled value and the host object, and moves one pooled obstacle onto the host when
    /// the roll is 0.
    /// </summary>
    void setObstacle(int obs, GameObject activeObs)
    {
        switch(obs)
        {
            case 0:
                if (BGLooper_sky.ins.obstacle_list.Count >= 1)
                {
                    int i_o = Random.Range(0, BGLooper_sky.ins.obstacle_list.Count);
                    GameObject ob0 = BGLooper_sky.ins.obstacle_list[i_o];
                    ob0.gameObject.SetActive(true);
                    ob0.transform.SetParent(activeObs.transform);

                    // Removing the entry keeps the same pooled object from being handed to a
                    // second host while it is attached here.
                    BGLooper_sky.ins.obstacle_list.RemoveAt(i_o);
                    // The offset is local, so it is measured in the host's own space and follows
                    // the host as it moves.
                    ob0.transform.localPosition = new Vector3(0.7f, 0.9f, 0);
                }
                break;
            case 1:
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Each case pulls at most one object from a pool, so the pool counts shrink by one per
    /// successful placement.
    /// </summary>
    void setObject(int j, GameObject activeOb)
    {    
        switch (j)
        {
            case 0:
                if (BGLooper_sky.ins.help_list.Count >= 1)
                {
                    int i_help = Random.Range(0, BGLooper_sky.ins.help_list.Count);
                    GameObject help = BGLooper_sky.ins.help_list[i_help];
                    help.gameObject.SetActive(true);
                    help.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.help_list.RemoveAt(i_help);
                    // Help items are placed in world space, 1.4 units above the host's position,
                    // instead of by a local offset.
                    help.transform.position = new Vector2(activeOb.transform.position.x, activeOb.transform.position.y + 1.4f);
                }
                break;
            case 1:
                if (BGLooper_sky.ins.collectable_list.Count >= 1)
                {
                    int i_CoA = Random.Range(0, BGLooper_sky.ins.collectable_list.Count);
                    GameObject CoA = BGLooper_sky.ins.collectable_list[i_CoA];
                    CoA.gameObject.SetActive(true);
                    CoA.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.collectable_list.RemoveAt(i_CoA);
                    CoA.transform.localPosition = new Vector3(0, 1.2f, 0);
                   
                }
                break;
            case 2:
                // A roll of 0 to 3 gives about a one in four chance of trying baba_list and three
                // in four of trying help_list.
                int ran_bab = Random.Range(0, 4);
                if (BGLooper_sky.ins.baba_list.Count >= 1 && ran_bab == 1)
                {
                    int i_B = Random.Range(0, BGLooper_sky.ins.baba_list.Count);
                    GameObject baba = BGLooper_sky.ins.baba_list[i_B];
                    baba.gameObject.SetActive(true);
                    baba.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.baba_list.RemoveAt(i_B);
                    baba.transform.localPosition = new Vector3(0, 1.4f, 0);
                    
                }
                else if (BGLooper_sky.ins.help_list.Count >= 1 && ran_bab != 1)
                {
                    int i_help = Random.Range(0, BGLooper_sky.ins.help_list.Count);
                    GameObject help = BGLooper_sky.ins.help_list[i_help];
                    help.gameObject.SetActive(true);
                    help.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.help_list.RemoveAt(i_help);
                    help.transform.position = new Vector2(activeOb.transform.position.x, activeOb.transform.position.y + 1.4f);
                }
                break;
            case 3:
                int ran_el = Random.Range(0, 4);
                // The elephant is chosen only when elephant_list holds exactly one entry, and only
                // on a roll of 1 out of 0 to 3.
                if (BGLooper_sky.ins.elephant_list.Count == 1 && ran_el == 1)
                {
                    GameObject ele = BGLooper_sky.ins.elephant_list[0];
                    ele.gameObject.SetActive(true);
                    // The elephant sound plays through jump_script.ins's audio source when the
                    // elephant appears.
                    jump_script.ins.source.PlayOneShot(jump_script.ins.elephant_sound);
                    ele.gameObject.transform.SetParent(activeOb.transform);
                    // Index 0 is the only entry that the equality check above allows, so the list
                    // is empty after this.
                    BGLooper_sky.ins.elephant_list.RemoveAt(0);
                    ele.transform.localPosition = new Vector3(0.3f, 1.3f, 0f);

                }
                else if (ran_el != 1 && BGLooper_sky.ins.collectable_list.Count >= 1)
                {
                    int i_CoA = Random.Range(0, BGLooper_sky.ins.collectable_list.Count);
                    GameObject CoA = BGLooper_sky.ins.collectable_list[i_CoA];
                    CoA.gameObject.SetActive(true);
                    CoA.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.collectable_list.RemoveAt(i_CoA);
                    CoA.transform.localPosition = new Vector3(0, 1.2f, 0);
                  
                }
                break;
            case 4:
                if (BGLooper_sky.ins.wcf_list.Count >= 1)
                {
                    int i_wcf = Random.Range(0, BGLooper_sky.ins.wcf_list.Count);
                    GameObject wcf = BGLooper_sky.ins.wcf_list[i_wcf];
                    wcf.gameObject.SetActive(true);
                    wcf.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.wcf_list.RemoveAt(i_wcf);
                    wcf.transform.localPosition = new Vector3(0.3f, 1.2f, 0f);
                }
                
                break;
            // A roll of 5 places nothing, which leaves the host without an item.
            case 5:
                break;

            case 6:
                // A roll of 0 to 2 sends about two in three hosts toward help_list and one in
                // three toward collectable_list.
                int ran = Random.Range(0, 3);

                if (BGLooper_sky.ins.help_list.Count >= 1 && ran != 1)
                {
                    int i_help = Random.Range(0, BGLooper_sky.ins.help_list.Count);
                    GameObject help = BGLooper_sky.ins.help_list[i_help];
                    help.gameObject.SetActive(true);
                    help.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.help_list.RemoveAt(i_help);
                    help.transform.position = new Vector2(activeOb.transform.position.x, activeOb.transform.position.y + 1.4f);
                }
                else if(ran == 1 && BGLooper_sky.ins.collectable_list.Count >= 1)
                {
                    int i_CoA = Random.Range(0, BGLooper_sky.ins.collectable_list.Count);
                    GameObject CoA = BGLooper_sky.ins.collectable_list[i_CoA];
                    CoA.gameObject.SetActive(true);
                    CoA.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.collectable_list.RemoveAt(i_CoA);
                    CoA.transform.localPosition = new Vector3(0, 1.2f, 0);
                   
                }
                
                break;
            // A roll of 7 always tries collectable_list, with the same placement as case 1.
            case 7:
                if (BGLooper_sky.ins.collectable_list.Count >= 1)
                {
                    int i_CoA = Random.Range(0, BGLooper_sky.ins.collectable_list.Count);
                    GameObject CoA = BGLooper_sky.ins.collectable_list[i_CoA];
                    CoA.gameObject.SetActive(true);
                    CoA.transform.SetParent(activeOb.transform);
                    BGLooper_sky.ins.collectable_list.RemoveAt(i_CoA);
                    CoA.transform.localPosition = new Vector3(0, 1.2f, 0);
                  
                }
                break;

            case 8:
                break;

            default:
                break;
        }
    }
}
