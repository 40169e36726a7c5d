/*
 * Forwards the configured SendEndInt to Controller, through either SendInput or SendInput2.
 */
using UnityEngine;

public class SendInput : MonoBehaviour
{

    public Controller Controller;
    public int SendEndInt;



    public void ZControllerP()
    {
        Controller.SendInput(SendEndInt);
    }
    public void ZControllerP2()
    {
        Controller.SendInput2(SendEndInt);
    }

}
