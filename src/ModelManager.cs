using System.Collections.Generic;

/// <summary>
/// 数据模型管理，ModelBase创建时注册
/// </summary>
public class ModelManager
{
    public static Dictionary<string, ModelBase> models = new Dictionary<string, ModelBase>();

    public static void Regist(ModelBase model)
    {
        models[model.name] = model;
    }
}
