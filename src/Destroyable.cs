/*
 * Responds to a hit by running the base hit logic and then shattering: a debris copy takes the
 * object's place if one is set, or else the object drops as a rigid body and is removed after six
 * seconds.
 */
using UnityEngine;

public class Destroyable : Hitable
{
    public GameObject DebrisPrefab;
    public int DebrisMass = 50;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public override void Hit()
    {
        base.Hit();
        Shatter();
    }

    public void Shatter()
    {
        if (DebrisPrefab)
        {
            var debris = Instantiate<GameObject>(DebrisPrefab);
            debris.transform.parent = transform.parent;
            debris.transform.position = transform.position;
            debris.transform.rotation = transform.rotation;
            debris.transform.localScale = transform.localScale;
            Destroy(gameObject);
        }
        else
        {
            var body = gameObject.AddComponent<Rigidbody>();
            body.mass = DebrisMass;
            Destroy(gameObject, 6);
            // Removing only this component leaves the object falling for its six seconds while
            // this script stops responding.
            Destroy(this);
        }

    }
}
