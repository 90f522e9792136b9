using UnityEngine;

/// <summary>
/// Component with no behaviour; attaching it adds nothing to the object.
/// </summary>
public class nextlevel : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
