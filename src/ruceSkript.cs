/*
 * Deals repeated damage to the Player-tagged object while it stays inside this trigger, by calling
 * the player controller found by tag in Start. Damage takes health from a pool of 1000; once
 * health reaches zero, the repeated hits stop, the parent object is hidden and a particle prefab
 * spawns above it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ruceSkript : MonoBehaviour {
    private bool dead = false;
    private float zivoty = 1000;
    public GameObject partikly;
    public GameObject ruce;
    private playercontroller controller ;

    void Start () {
        controller = GameObject.FindGameObjectWithTag("Player").GetComponent<playercontroller>();
    }
	
	void Update () {
		
	}

    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {   
            // The first hit lands at once with zero delay, then repeats every 2 seconds until the
            // player leaves the trigger or the hands die.
            InvokeRepeating("dmg", 0, 2);
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {
            CancelInvoke("dmg");
        }
    }

    void dmg()
    {
        controller.dmg();
        

    }

    public void Damage(float damage)
    {
        zivoty -= damage;
        print(zivoty);
        // The dead flag lets the death branch run only once, even if later Damage calls push
        // health further below zero.
        if(zivoty <= 0 && dead == false)
        {
            dead = true;
            CancelInvoke("dmg");
            transform.parent.gameObject.SetActive(false);
            // The effect spawns one unit above the parent's position and uses the prefab's own
            // rotation.
            Instantiate(partikly, transform.parent.transform.position + new Vector3(0,1,0), partikly.transform.rotation);        
        }
    }
}
