/*
 * Reacts to physics events on its object: when a collider tagged "Player" enters its trigger, it
 * spawns a copy of stone at spawnpoint. When a collision with an object tagged "player" ends, it
 * plays the glass sound, deactivates that object and shows img for 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

public class instan : MonoBehaviour {
    public AudioSource aud1;
    public AudioClip glassbreak;
    public GameObject stone;
    public Transform spawnpoint;
    public GameObject clon;
    public GameObject img;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            print("sasa");
            // clon holds only the latest copy; each new entry replaces the reference.
            clon = Instantiate(stone, spawnpoint.position, Quaternion.identity) as GameObject;
        }
    }

    void OnCollisionExit(Collision col)
    {
        if(col.gameObject.tag == "player")
        {
            aud1.PlayOneShot(glassbreak, 4.0f);
            col.gameObject.SetActive(false);
            StartCoroutine(reset());
        }
    }

    IEnumerator reset()
    {
        img.SetActive(true);
        // The wait uses scaled game time, so img stays active for 0.3 seconds of scaled time
        // before it is hidden again.
        yield return new WaitForSeconds(0.3f);
        img.SetActive(false);
    }
}
