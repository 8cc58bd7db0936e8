/*
 * Switches two objects on and off according to how far the player is from VzdalenyObjekt. Start
 * picks two distance thresholds from the quality level. It then hides BlizkyObjekt at once and
 * VzdalenyObjekt after 0.2 s, and starts polling every 0.5 s from 1 s on. Each threshold has its
 * own flag, so SetActive runs only when the distance crosses that threshold.
 */
using System;
using AIBehavior;
using UnityEngine;

public class zapniPrefab : MonoBehaviour
{
    private GameObject hrac;
    public GameObject VzdalenyObjekt;
    public GameObject BlizkyObjekt;
    /// <summary>
    /// Cached once in Awake from VzdalenyObjekt and may be null, which progress checks before
    /// reading its state.
    /// </summary>
    private AIBehaviors fsm;
    private bool zaply;
    private bool zaply2;
    private bool enable;
    private float distance;
    private int Blizko;
    private int Daleko;
    private Animation anim;

    private void Awake()
    {
        this.fsm = this.VzdalenyObjekt.GetComponent<AIBehaviors>();
    }

    public void Start()
    {
        // Levels outside 0 to 5 leave both thresholds at 0, so neither object is ever switched on.
        int qualityLevel = QualitySettings.GetQualityLevel();
        if (qualityLevel == 0)
        {
            this.Blizko = 40;
            this.Daleko = 65;
        }
        if (qualityLevel == 1)
        {
            this.Blizko = 40;
            this.Daleko = 65;
        }
        else if (qualityLevel == 2)
        {
            this.Blizko = 50;
            this.Daleko = 70;
        }
        else if (qualityLevel == 3)
        {
            this.Blizko = 55;
            this.Daleko = 80;
        }
        else if (qualityLevel == 4)
        {
            this.Blizko = 60;
            this.Daleko = 85;
        }
        else if (qualityLevel == 5)
        {
            this.Blizko = 70;
            this.Daleko = 90;
        }
        this.hrac = GameObject.FindGameObjectWithTag("Player");
        this.vypni();
        base.Invoke("VypniVzdaleny", 0.2f);
        base.InvokeRepeating("progress", 1f, 0.5f);
    }

    private void progress()
    {
        // Polling stops for good once either object is gone.
        if (this.VzdalenyObjekt == null || this.hrac == null)
        {
            base.CancelInvoke("progress");
            return;
        }
        this.distance = Vector3.Distance(this.VzdalenyObjekt.transform.position, this.hrac.transform.position);
        // A distance exactly equal to a threshold matches neither branch, so the current state is
        // kept.
        if (this.distance < this.Blizko && !this.zaply)
        {
            this.zapni();
            this.zaply = true;
        }
        else if (this.distance > this.Blizko && this.zaply)
        {
            this.vypni();
            this.zaply = false;
            // With Blizko at 50, moving out from 45 to 55 while the state is "Dead" hides
            // BlizkyObjekt and destroys this object.
            if (this.fsm != null && this.fsm.currentState.name == "Dead")
            {
                UnityEngine.Object.Destroy(base.gameObject);
            }
        }
        if (this.distance < this.Daleko && !this.zaply2)
        {
            this.zapniVzdaleny();
            this.zaply2 = true;
        }
        else if (this.distance > this.Daleko && this.zaply2)
        {
            this.VypniVzdaleny();
            this.zaply2 = false;
        }
    }

    public void vypni()
    {
        if (this.BlizkyObjekt != null)
        {
            this.BlizkyObjekt.SetActive(false);
        }
    }

    public void zapni()
    {
        if (this.BlizkyObjekt != null)
        {
            this.BlizkyObjekt.SetActive(true);
        }
    }

    private void zapniVzdaleny()
    {
        this.VzdalenyObjekt.SetActive(true);
    }

    private void VypniVzdaleny()
    {
        this.VzdalenyObjekt.SetActive(false);
    }
}
