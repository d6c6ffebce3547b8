/*
 * Holds six scene positions as public fields; GetInstance fetches the DataSet component from the
 * GameObject named "DataSet".
 */
using UnityEngine;

public class DataSet : MonoBehaviour
{
    public Vector3 HolePos;
    public Vector3 TShotPos;
    public Vector3 BallPos;
    public Vector3 MainCamPos;
    public Vector3 CharacterPos;
    public Vector3 IPPos;

    void Start()
    {
    }

    void Update()
    {
    }

    public static DataSet GetInstance()
    {
        // GameObject.Find returns null when no active object has that name, and the chained call
        // then throws.
        return GameObject.Find("DataSet").GetComponent("DataSet") as DataSet;
    }
}
