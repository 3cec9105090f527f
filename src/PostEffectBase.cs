/*
 * Base for camera post effects. It builds a material from the assigned shader on the first read of
 * _Material and caches it for later reads.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class PostEffectBase : MonoBehaviour
{
    //制定shader
    public Shader shader;
    //保存生成的材质
    private Material _material;
    //c# 属性.. get相当于java getX 方法，set相当于setX 方法..
    public Material _Material
    {
        get
        {
            // A null result is not cached as a failure, so a missing or unsupported shader yields
            // null on every access and is retried each time.
            if (_material == null)
            {
                _material = GenerateMaterial(shader);
            }
            return _material;
        }
    }
    //通过shader 生成材质
    protected Material GenerateMaterial(Shader shader)
    {
        if (shader == null)
        {
            return null;
        }
        if (!shader.isSupported)
        {
            return null;
        }
        Material m = new Material(shader);
        //DontSave表示对象不会被保存到场景中，同时加载新场景时也不会被销毁。
        m.hideFlags = HideFlags.DontSave;
        if (m)
        {
            return m;
        }
        return null;
    }
}
