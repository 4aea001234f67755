/*
 * Initialises five cloud movers and then deactivates itself. Calling Set here caches each cloud's
 * RectTransform before the box goes inactive, so each CoudMove's Update has it whenever the box is
 * shown again.
 */
using UnityEngine;

public class CoudBox : MonoBehaviour {

    public GameObject cloud1;
    CoudMove cm1Cs;
    public GameObject cloud2;
    CoudMove cm2Cs;
    public GameObject cloud3;
    CoudMove cm3Cs;
    public GameObject cloud4;
    CoudMove cm4Cs;
    public GameObject cloud5;
    CoudMove cm5Cs;
    // Use this for initialization
    void Start () {
        cm1Cs = cloud1.GetComponent<CoudMove>();
        cm2Cs = cloud2.GetComponent<CoudMove>();
        cm3Cs = cloud3.GetComponent<CoudMove>();
        cm4Cs = cloud4.GetComponent<CoudMove>();
        cm5Cs = cloud5.GetComponent<CoudMove>();
        cm1Cs.Set();
        cm2Cs.Set();
        cm3Cs.Set();
        cm4Cs.Set();
        cm5Cs.Set();
        gameObject.SetActive(false);
    }
}
