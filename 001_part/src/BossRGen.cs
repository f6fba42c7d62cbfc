/*
 * Two seconds after Start, if PlayerPrefs holds 1 under "Mode", spawns one enemy from
 * availableEnemys ahead of this object. Spawning and cleanup share the enemys list: enemies more
 * than 10 units behind this object's x are destroyed and dropped. A new one is placed past the
 * farthest x only when that x is below this object's.
 */
using System.Collections.Generic;
using UnityEngine;

public class BossRGen : MonoBehaviour
{

public GameObject[] availableEnemys; 
public List<GameObject> enemys;public float objectsMinRotation;
public float objectsMaxRotation;public int Mode=0;
public float objectsMinDistance = 20.0f;
    public float objectsMaxDistance = 30.0f;
    public float objectsMinY = -1.4f;
    public float objectsMaxY = 1.4f;// Use this for initialization
    void Start()
    {Mode = PlayerPrefs.GetInt("Mode");
        if (Mode == 1){
        Invoke("GenerateEnemysIfRequired",2);}
    }

    private void AddEnemy(float lastObjectX)
    {
        // The random index stays below availableEnemys.Length, so an empty array leaves no valid
        // choice. The offset from lastObjectX is drawn from objectsMinDistance to
        // objectsMaxDistance, both included.
        int randomIndex = Random.Range(0, availableEnemys.Length);GameObject newEnemy = Instantiate(availableEnemys[randomIndex]);float objectPositionX = lastObjectX + Random.Range(objectsMinDistance, objectsMaxDistance);
        float randomY = Random.Range(objectsMinY, objectsMaxY);

       newEnemy.transform.position = new Vector3(objectPositionX, randomY, 0.0F);
        float rotation = Random.Range(objectsMinRotation, objectsMaxRotation);
        // The Euler angle turns the enemy around z by the chosen number of degrees.
        newEnemy.transform.rotation = Quaternion.Euler(Vector3.forward * rotation);

       enemys.Add(newEnemy);
    }

    private void GenerateEnemysIfRequired()
    {
        float playerX = transform.position.x;
        float removeEnemysX = playerX - 10;float addEnemysX = playerX;
        // An empty list measures from the player's side of the window.
        float farthestEnemyX = removeEnemysX;

        List<GameObject> enemysToRemove = new List<GameObject>();

        foreach (GameObject enemy in enemys)
        {
            float enemyX = enemy.transform.position.x;
            farthestEnemyX = Mathf.Max(farthestEnemyX, enemyX);

           if (enemyX < removeEnemysX)
            {
                enemysToRemove.Add(enemy);
            }
        }

        // This second pass exists because removing from enemys inside the first foreach would
        // throw.
        foreach (GameObject enemy in enemysToRemove)
        {
            enemys.Remove(enemy);
            Destroy(enemy);
        }

       // Example: with x at 0 and no enemies, farthest stays -10, so the new enemy gets x 10 to
       // 20.
       if (farthestEnemyX < addEnemysX)
        {AddEnemy(farthestEnemyX); }
    }
}
