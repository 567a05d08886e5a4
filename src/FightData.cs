/*
 * Combat stats for one fighter plus pluggable damage rules. Attack calls AttackTarget, which asks
 * outHurtFunc for raw damage. Only positive damage reaches the target's BeAttack, where
 * getHurtFunc turns it into actual damage, hp drops and afterGetHurt fires. afterAttack then fires
 * with the result when need is true.
 */
using UnityEngine;

public class FightData
{
    public int skillId;
    public string name;
    public int hp;
    public int attack;
    public int defence;
    public int speed;
    public ISkill skill;

    public System.Func<FightData, FightData, int> outHurtFunc = OutHurtNormal;
    public System.Func<int, int> getHurtFunc = GetHurtNormal;
    public System.Action<FightData, int> afterAttack;
    public System.Action<FightData, int> afterGetHurt;

    public FightData()
    {
    }

    public int Attack(FightData target, bool need = true)
    {
        int hurt = AttackTarget(target);
        if (need)
        {
            afterAttack?.Invoke(target, hurt);
        }
        return hurt;
    }
    public int AttackTarget(FightData target)
    {
        // With OutHurtNormal, attack 10 against defence 4 gives 6; if the target uses
        // GetHurtOnly1, it loses only 1.
        int hurt = outHurtFunc(this, target);
        if (hurt > 0)
        {
            return target.BeAttack(this, hurt);
        }
        // Zero or negative damage skips the target entirely, so its afterGetHurt does not fire.
        return 0;
    }


    public int BeAttack(FightData origin, int hurt)
    {
        int damage = getHurtFunc(hurt);
        hp -= damage;
        afterGetHurt?.Invoke(origin, damage);
        return damage;
    }

    #region Func
    public static int OutHurtNormal(FightData fight1, FightData fight2)
    {
        return fight1.attack - fight2.defence;
    }
    public static int OutHurtAllAtack(FightData fight1, FightData fight2)
    {
        return fight1.attack;
    }
    public static int OutHurtOnly1(FightData fight1, FightData fight2)
    {
        return 1;
    }
    public static int GetHurtNormal(int hurt)
    {
        return hurt;
    }
    public static int GetHurtOnly1(int hurt)
    {
        return 1;
    }
    public static int GetHurtOnly0(int hurt)
    {
        return 0;
    }
    #endregion
}
