/*
 * Moves mkObj along an arc between a title spot, kcPos, and a menu spot, mkPos, seen through
 * mkCam, which starts at the main camera's pose. MenuIn and MenuOut snap mkMove to the start,
 * record the full distance and tween it to the end over 0.3 seconds. Update then places mkObj
 * above mkMove at a height that peaks halfway. On arrival it snaps both objects, goes idle and
 * sets KochoYure.flagNo; on the way back it also hides mkCam and shows the title objects again.
 */
using UnityEngine;

public class CamMenuBox : MonoBehaviour
{
    public GameObject mainCam;
    public GameObject mkCam;
    public GameObject mkObj;
    public GameObject mkPos;
    public GameObject mkMove;
    public GameObject kageB;
    public GameObject titleKocho;
    /// <summary>
    /// 0 is idle, 1 is moving to mkPos and 2 is moving back to kcPos.
    /// </summary>
    int flagNo=0;
    Vector3 kcPos = new Vector3(-9.1f, 0.64f, 16.43f);
    /// <summary>
    /// Full path length, set when a move starts; Update divides the remaining distance by it.
    /// </summary>
    float disLange;
    float disThis;

    // Update is called once per frame
    void Update()
    {
        if (flagNo == 1)
        {
            disThis = Vector3.Distance(mkMove.transform.position, mkPos.transform.position);
            // Being within 0.1 units of the target counts as arrival, so the arc ends with a snap
            // rather than waiting for the tween.
            if (disThis > 0.1f)
            {
                // m is the progress in percent minus 50, and it is then turned into a parabola. At
                // the midpoint m = 0 gives (2500 - 0) * 0.002 = 5 units of lift, and at either end
                // m = ±50 gives 0.
                float m = ((100 - ((disThis / disLange) * 100)) - 50);
                m = (2500 - (m * m)) * 0.002f;
                mkObj.transform.position = new Vector3(mkMove.transform.position.x, mkMove.transform.position.y + m, mkMove.transform.position.z);
            }
            else
            {
                mkMove.transform.position = mkPos.transform.position; // mkPosの位置
                mkObj.transform.position = mkMove.transform.position;
                flagNo = 0;
                KochoYure.flagNo = 1; //校長の左右移動(中央再開)
            }
        }
        if (flagNo == 2)
        {
            disThis = Vector3.Distance(mkMove.transform.position, kcPos);
            if (disThis > 0.1f)
            {
                float m = ((100 - ((disThis / disLange) * 100)) - 50);
                m = (2500 - (m * m)) * 0.002f;
                mkObj.transform.position = new Vector3(mkMove.transform.position.x, mkMove.transform.position.y + m, mkMove.transform.position.z);
            }
            else
            {
                mkMove.transform.position = kcPos;
                mkObj.transform.position = mkMove.transform.position;
                mkCam.SetActive(false);
                titleKocho.SetActive(true);
                kageB.SetActive(true);
                flagNo = 0;
                KochoYure.flagNo = 2; //校長の左右移動(タイトル再開)
            }
        }
    }

    public void MenuIn()
    {
        mkCam.SetActive(true);
        titleKocho.SetActive(false);
        kageB.SetActive(false);
        // mkCam copies the main camera's position and rotation, so its view starts from the same
        // place.
        mkCam.transform.position = mainCam.transform.position;
        mkCam.transform.eulerAngles = mainCam.transform.eulerAngles;
        // The flag is set before the tween starts, so Update follows the arc from the first frame.
        flagNo = 1;
        mkMove.transform.position = kcPos;
        disLange = Vector3.Distance(mkMove.transform.position, mkPos.transform.position);
        iTween.MoveTo(mkMove, iTween.Hash("x", mkPos.transform.position.x, "y", mkPos.transform.position.y, "z", mkPos.transform.position.z, "time", 0.3f, "easetype", iTween.EaseType.linear));
    }
    public void MenuOut()
    {
        mkCam.transform.position = mainCam.transform.position;
        mkCam.transform.eulerAngles = mainCam.transform.eulerAngles;
        flagNo = 2;
        mkMove.transform.position = mkPos.transform.position;
        disLange = Vector3.Distance(mkMove.transform.position, kcPos);
        iTween.MoveTo(mkMove, iTween.Hash("x", kcPos.x, "y", kcPos.y, "z", kcPos.z, "time", 0.3f, "easetype", iTween.EaseType.linear));
    }

}
