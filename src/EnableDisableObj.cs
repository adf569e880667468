using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnableDisableObj : MonoBehaviour
{
    bool enable;
    public GameObject obj;

    // Start is called before the first frame update
    void Start()
    {

        StartCoroutine(EnableDisable());
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows obj for 25 s, hides it for 10 s, then starts a fresh run: one cycle is 35 s.
    /// </summary>
    IEnumerator EnableDisable()
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(25f);
        obj.SetActive(false);
        yield return new WaitForSeconds(10f);
        StartCoroutine(EnableDisable());
    }
}
