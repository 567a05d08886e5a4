/*
 * Base for skills that act on an owner FightData; CreatSkill builds one by reflection from the
 * class named MySkill.Skill plus the id.
 */
using System;

/// <summary>
/// 作用在FightData上的Skill
/// </summary>
public abstract class ISkill
{
    protected FightData owner;
    public int id;

    /// <summary>
    /// 技能效果
    /// </summary>
    public abstract void UseSkill();

    public virtual void SetOwner(FightData owner)
    {
        this.owner = owner;
    }

    public static ISkill CreatSkill(int id)
    {
        return Activator.CreateInstance(Type.GetType("MySkill.Skill"+id)) as ISkill;
    }
}
