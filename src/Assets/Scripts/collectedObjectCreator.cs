/*
 * Spawns a collectedObject copy every spaceTime seconds at a random point inside the rectangle
 * bounded by the four marker transforms.
 */
using UnityEngine;

public class collectedObjectCreator : MonoBehaviour
{
    public Transform collectedObject;
    public Transform left;
    public Transform right;
    public Transform up;
    public Transform down;
    float timer;
    public float spaceTime;
    void Start()
    {
        timer = 0;
    }
    void Update()
    {
        if (timer >= spaceTime)
        {
            Instantiate(collectedObject, getNewPosition(), Quaternion.identity);
            timer = 0;
        }
        timer += Time.deltaTime;
    }
    Vector3 getNewPosition()
    {
        float x = Random.Range(left.position.x, right.position.x);
        float y = Random.Range(down.position.y, up.position.y);
        // Depth is fixed at 10, whatever the markers' z values are.
        return new Vector3(x, y, 10f);
    }
}
