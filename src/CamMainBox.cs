/*
 * Drives the title camera rig through the shared static flagNo. Value 1 snaps the box, pivot and
 * camera to the fixed title pose and advances to 2. Value 2 turns the box every frame while the
 * camera looks at the title pivot. Any other value leaves the rig still.
 */
using UnityEngine;

public class CamMainBox : MonoBehaviour
{

    public GameObject camMain;
    public GameObject pivotTitle;
    public GameObject mcPivot;

    public static int flagNo = 1;

    public static int rotTitleSpeed = -50; // ランキングに入ったらメテオの回転を速める

    void Update()
    {
        if (flagNo == 1)
        {
            flagNo++;
            transform.position = new Vector3(-9.1f, 0.64f, 16.43f);
            transform.eulerAngles = new Vector3(-10, 0, 0);
            mcPivot.transform.localPosition = new Vector3(0, 6, -6);
            mcPivot.transform.localEulerAngles = new Vector3(0, 0, 0);
            camMain.transform.localPosition = new Vector3(0, 0, -8);
            camMain.transform.localEulerAngles = new Vector3(30, 0, 0);
        }
        if (flagNo == 2)
        {
            // 360 * deltaTime / -50 gives one full turn every 50 seconds, in the negative
            // direction.
            transform.Rotate(0, 360 * Time.deltaTime / rotTitleSpeed, 0);
            camMain.transform.LookAt(pivotTitle.transform.position);
        }
    }
}
