/*
 * Button handlers: SetVisible toggles whether the gm object is active, and the rest pass fixed
 * amounts to PlayerControl's SetAttack, SetSpeed, SetDefence and SetHp, and 20 to AddExe.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GM : MonoBehaviour
{
    public GameObject gm;

    public void SetVisible()
    {
        gm.SetActive(!gm.activeSelf);
    }

    public void AddAttack()
    {
        PlayerControl.instance.SetAttack(5);
    }

    public void AddSpeed()
    {
        PlayerControl.instance.SetSpeed(5);
    }

    public void AddDefence()
    {
        PlayerControl.instance.SetDefence(5);
    }
    public void AddHp()
    {
        PlayerControl.instance.SetHp(100);
    }
    public void AddExe()
    {
        PlayerControl.instance.playerData.AddExe(20);
    }


}
