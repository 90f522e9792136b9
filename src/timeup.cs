using UnityEngine;

/// <summary>
/// Holds a reference to the tup audio source; nothing here plays it.
/// </summary>
public class timeup : MonoBehaviour {
    public AudioSource tup;
    // Use this for initialization
    void Start () 
    {
		
	}

	// Update is called once per frame
	void Update ()
    {
	
	}
}
