/*
 * Plays an impact sound and changes which Cristales object is active whenever a GameObject named
 * "PlayerIA" collides with this one. Awake creates the AudioSource that EfectoImpacto plays
 * through, so it must run before any collision is handled. Each qualifying collision starts
 * EfectoImpacto, which plays the clip and, unless DesactivarCristalesRotos is set, advances the
 * damage stage in EfectoCristales.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Collisionador : MonoBehaviour
{
    
    private AudioSource SoundImpacto;
    public AudioClip ClipImpacto;
    private float crashTime = 0.2f;
    /// <summary>
    /// Only EfectoCristales increments this, so hits taken while DesactivarCristalesRotos is true
    /// do not count toward the stages.
    /// </summary>
    private int NumeroImpactos;

    public GameObject[] Cristales;
    private bool Impactando;

    public bool DesactivarCristalesRotos;

    public virtual void Awake()
    {
        
        this.SoundImpacto = ((AudioSource) base.gameObject.AddComponent(typeof(AudioSource)));
        this.SoundImpacto.clip = this.ClipImpacto;
        this.SoundImpacto.playOnAwake = false;
    }

    public virtual void OnCollisionEnter(Collision collInfo)
    {
        // The name comparison is exact and case-sensitive, so any other colliding object is
        // ignored.
        if (collInfo.contacts.Length > 0 && collInfo.gameObject.name == "PlayerIA")
            base.StartCoroutine(this.EfectoImpacto());
    }

    public virtual IEnumerator EfectoImpacto()
    {
        this.SoundImpacto.PlayOneShot(this.ClipImpacto, 1f);
        
        if(!this.DesactivarCristalesRotos)
            this.EfectoCristales();
        
        // The wait is the coroutine's last step, after both the sound and the glass change have
        // already happened.
        yield return new WaitForSeconds(this.crashTime);

    }

    public virtual void EfectoCristales()
    {
        this.NumeroImpactos++;

        // Hits 1 to 3 show stage 1, hits 4 to 6 stage 2, and from the 7th hit on stage 3 is
        // shown. Cristales needs at least four entries.
        if (this.NumeroImpactos <= 3)
        {
            this.Cristales[0].SetActive(false);
            this.Cristales[1].SetActive(true);
        }
        
        else if (this.NumeroImpactos > 3 && this.NumeroImpactos < 7)
        {
            this.Cristales[1].SetActive(false);
            this.Cristales[0].SetActive(false);
            this.Cristales[2].SetActive(true);
            this.Cristales[3].SetActive(false);
        }
            
        else
        {
            this.Cristales[0].SetActive(false);
            this.Cristales[1].SetActive(false);
            this.Cristales[2].SetActive(false);
            this.Cristales[3].SetActive(true);
        }
    }
}
