using UnityEngine;

public class ClockCon : MonoBehaviour {
    public Transform clockTrsA;
    public Transform clockTrsB;

    public void ClockSet(float hour,float min)
    {
        // Hour hand turns 30 degrees an hour plus 0.5 a minute, clockwise so negative;
        // the +180 and -240 fixed offsets align it with the sprite. At 3:00, -90 + 180 - 240 =
        // -150.
        float dgA=((hour*-30.0f)+180)-240-(min*0.5f);
        // Minute hand turns 6 degrees a minute; at :15, -90 + 180 = 90.
        float dgB = (min*-6.0f)+180;
        clockTrsA.localEulerAngles = new Vector3(0, 0, dgA);
        clockTrsB.localEulerAngles = new Vector3(0, 0, dgB);
    }
}
