/*
 * Lays road segments at a spawn point and then moves that point onward. Each Spawn call activates
 * one of two reusable segments for the current scene theme, choosing between them with spawnNum.
 * It copies the spawner's pose onto that segment, instantiates a random prefab and sometimes a
 * power, steps the spawner 45 units along x or z, and turns the shared traffic speed the other
 * way. Change must follow a Spawn to retire the previous segment and destroy the earlier prefab
 * and power. Once ChangeScene is called, it switches the theme every 60 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

public class SpawnScript : MonoBehaviour
{
    public enum Scene
    {
        Desert,
        Water,
        City
    };
    public GameObject[] desert;
    public GameObject[] water;
    public GameObject[] city;
    /// <summary>
    /// powers and preSpawns need at least five prefabs, because Random.Range(0, 5) with int bounds
    /// returns 0 to 4. desert, water and city need two entries each, since spawnNum indexes them.
    /// </summary>
    public GameObject[] powers;

    public GameObject oldPower;

    /// <summary>
    /// Segment from before the last Spawn. Change deactivates it and replaces it with newObj, which
    /// Spawn sets.
    /// </summary>
    public GameObject oldObj;
    GameObject newObj;

    public GameObject[] preSpawns;
    public GameObject oldPreSpwan;
    public GameObject currentPreSpawn;

    public static Scene scene = Scene.City;
    public int roadObjectSize;
    public static int uniNum;
    public static int preSpawnNum;
    /// <summary>
    /// Flipped between 0 and 1 at the start of each Spawn, so consecutive calls alternate between a
    /// scene's two segments.
    /// </summary>
    public static int spawnNum;
    /// <summary>
    /// Cleared when a power spawns and set again by SetSpawnPower after a random delay, so at most
    /// one power appears per interval.
    /// </summary>
    public static bool spawnPowers = true;
    public static ArrayList disabledObj;
    public static ArrayList disabledPreSpawns;
    public static int oldPreSpawnNum;

    void Start()
    {
        disabledPreSpawns = new ArrayList();
        disabledPreSpawns.Add(0);
        disabledPreSpawns.Add(1);
        disabledPreSpawns.Add(2);
        disabledPreSpawns.Add(3);
        disabledPreSpawns.Add(4);
    }

    /// <summary>
    /// A nonzero num[0] lays the road along x; otherwise it runs along z, and the sign picks the
    /// direction. Example: {1, 0} places the segment at the spawner, moves the spawner to x + 45,
    /// and sets traffic speedX to minus trafficSpeed.
    /// </summary>
    public void Spawn(int[] num)
    {
        int xCon = num[0];
        int zCon = num[1];
        float x = transform.position.x;
        float z = transform.position.z;

        if (spawnNum == 0)
            spawnNum = 1;
        else
            spawnNum = 0;

        if (xCon != 0)
        {
            if (scene == Scene.Desert)
            {
                newObj = desert[spawnNum];
                desert[spawnNum].SetActive(true);
                desert[spawnNum].transform.position = transform.position;
                desert[spawnNum].transform.rotation = transform.rotation;
                
            }
            else if (scene == Scene.Water)
            {
                newObj = water[spawnNum];
                water[spawnNum].SetActive(true);
                water[spawnNum].transform.position = transform.position;
                water[spawnNum].transform.rotation = transform.rotation;
                
            }
            else if (scene == Scene.City)
            {
                newObj = city[spawnNum];
                city[spawnNum].SetActive(true);
                city[spawnNum].transform.position = transform.position;
                city[spawnNum].transform.rotation = transform.rotation;

            }

            if (spawnPowers)
            {
                spawnPowers = false;
                oldPower = (GameObject)Instantiate(powers[Random.Range(0,5)], transform.position, transform.rotation);
                // Random.Range(20, 60) on ints waits 20 to 59 seconds before SetSpawnPower allows
                // another power.
                Invoke("SetSpawnPower", Random.Range(20, 60));    
            }

            // The previous prefab is kept so that Change can destroy it after the next segment is
            // in place.
            oldPreSpwan = currentPreSpawn;
            currentPreSpawn  = (GameObject)Instantiate(preSpawns[Random.Range(0,5)], transform.position, transform.rotation);
            // The spawner advances 45 units per call, and traffic speed is set opposite to that
            // direction.
            if (xCon > 0)
            {
                x += 45;
                TrafficScript.speedX = -ThirdPersonCharacter.trafficSpeed;
                TrafficScript.speedZ = 0;
            }
            else
            {
                x -= 45;
                TrafficScript.speedX = ThirdPersonCharacter.trafficSpeed;
                TrafficScript.speedZ = 0;
            }
            transform.Rotate(0, 0, 0);
            transform.position = new Vector3(x, 0, z);
        }
        else
        {
            if (scene == Scene.Desert)
            {
                newObj = desert[spawnNum];
                desert[spawnNum].SetActive(true);
                desert[spawnNum].transform.position = transform.position;
                desert[spawnNum].transform.rotation = transform.rotation;
            }
            else if (scene == Scene.Water)
            {
                newObj = water[spawnNum];
                water[spawnNum].SetActive(true);
                water[spawnNum].transform.position = transform.position;
                water[spawnNum].transform.rotation = transform.rotation;
            }
            else if (scene == Scene.City)
            {
                newObj = city[spawnNum];
                city[spawnNum].SetActive(true);
                city[spawnNum].transform.position = transform.position;
                city[spawnNum].transform.rotation = transform.rotation;
            }

            if (spawnPowers)
            {
                spawnPowers = false;
                oldPower = (GameObject)Instantiate(powers[Random.Range(0, 5)], transform.position, transform.rotation);
                Invoke("SetSpawnPower", Random.Range(20, 60));
            }
            oldPreSpwan = currentPreSpawn;
            currentPreSpawn = (GameObject)Instantiate(preSpawns[Random.Range(0, 5)], transform.position, transform.rotation);
            if (zCon > 0)
            {
                z += 45;
                TrafficScript.speedX = 0;
                TrafficScript.speedZ = -ThirdPersonCharacter.trafficSpeed;
            }
            else
            {
                z -= 45;
                TrafficScript.speedX = 0;
                TrafficScript.speedZ = ThirdPersonCharacter.trafficSpeed;
            }
            transform.Rotate(0, 0, 0);
            transform.position = new Vector3(x, 0, z);
        }
    }

    void SetSpawnPower()
    {
        spawnPowers = true;
    }

    public void ChangeScene()
    {
        if (scene == Scene.City)
        {
            scene = Scene.Desert;
        }
        else if (scene == Scene.Desert)
        {
            scene = Scene.Water;
        }
        else if (scene == Scene.Water)
        {
            scene = Scene.City;
        }
        Invoke("ChangeScene", 60);
    }

    /// <summary>
    /// Deactivates the older segment so it can be reused, promotes the one from the last Spawn, and
    /// destroys the previous prefab and the last power. It relies on Spawn having set newObj and
    /// oldPreSpwan first.
    /// </summary>
    public void Change()
    {
        oldObj.SetActive(false);
        oldObj = newObj;
        Destroy(oldPreSpwan);
        Destroy(oldPower);
    }

    /// <summary>
    /// Places a random prefab at the world origin for the first stretch, before any Spawn has
    /// recorded one.
    /// </summary>
    public void InitialPreSpawn()
    {
        currentPreSpawn = (GameObject)Instantiate(preSpawns[Random.Range(0, 5)], new Vector3(0f, 0f, 0f), Quaternion.identity);
    }
    
    /// <summary>
    /// Destroys only the current prefab and leaves the spawner position and segments as they are.
    /// </summary>
    public void SaveMePreSpawn()
    {
        Destroy(currentPreSpawn);
    }
}
