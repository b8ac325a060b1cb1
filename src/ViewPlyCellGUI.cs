/*
 * Its Start and Update hooks are empty, so it adds no behaviour.
 */
using UnityEngine;
using SolnoVia;
using Net;

public class ViewPlyCellGUI : MonoBehaviour{

    void Start()
    {

    }
    void Update()
    {
       
    }
}
