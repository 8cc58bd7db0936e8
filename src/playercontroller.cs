/*
 * Tracks health from 100; each dmg call takes 10 and prints what remains.
 */
using UnityEngine;

public class playercontroller : MonoBehaviour {
    private float zivoty = 100;

    public void dmg()
    {
        zivoty -= 10;
        print(zivoty);
    }
}
