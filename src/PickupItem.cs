/*
 * Collectible that, on contact with an object tagged Player, hides its renderers, plays a sound,
 * shows a particle effect and destroys itself after 0.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class PickupItem : MonoBehaviour
{

    private AudioSource _audioSource;
    public AudioClip _audioClip;
    public GameObject _particle;
    // Use this for initialization
    void Start()
    {
        _audioSource = GetComponent<AudioSource>();
        _particle.SetActive(false);
    }

    void FixedUpdate()
    {

        // While the particle is active, each physics step starts another ItemPick coroutine, and
        // each of these hides the particle 0.5 seconds later.
        if (_particle.activeSelf)
        {
            StartCoroutine("ItemPick");
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Renderer[] renderers = GetComponentsInChildren<Renderer>();
            foreach (Renderer item in renderers)
            {
                item.enabled = false;
            }
            _audioSource.PlayOneShot(_audioClip);
            _particle.SetActive(true);
            Destroy(gameObject, 0.5f);
        }
    }

    IEnumerator ItemPick()
    {
        yield return new WaitForSeconds(0.5f);
        _particle.SetActive(false);
    }
}
