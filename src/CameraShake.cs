/*
 * Shakes the attached object every three seconds, starting two seconds after Awake. Shake records
 * the current pose and sets intensity 0.1 and decay 0.008. Update then jitters position and
 * rotation around that pose each frame while intensity stays positive.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

    private Vector3 originPosition;
    private Quaternion originRotation;

    public float shake_decay;
    public float shake_intensity;


    public void Awake()//对象建立式执行
    {
        InvokeRepeating("Shake", 2.0f, 3.0f);
    }


    void Update()
    {
        if (shake_intensity > 0)
        {
            transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
            transform.rotation = new Quaternion(
                originRotation.x + Random.Range(-shake_intensity, shake_intensity) * .12f,
                originRotation.y + Random.Range(-shake_intensity, shake_intensity) * .12f,
                originRotation.z + Random.Range(-shake_intensity, shake_intensity) * .12f,
                originRotation.w + Random.Range(-shake_intensity, shake_intensity) * .12f);
            // The decay is applied per frame, not per second: 0.1 drops below zero after 13
            // frames.
            shake_intensity -= shake_decay;
        }

    }

    void Shake()
    {
        originPosition = transform.position;
        originRotation = transform.rotation;
        shake_intensity = .1f;
        shake_decay = 0.008f;
    }

}
