/*
 * Keeps materials and shaders in two parallel lists that share indexes, with count tracking
 * additions minus removals.
 */
using UnityEngine;
using System.Collections.Generic;

public class MatShaderList
{
    public int count = 0;
    public List<Material> mats = new List<Material>();
    public List<Shader> shaders = new List<Shader>();

    public void Add(Material mat, Shader sha)
    {
        count++;
        mats.Add(mat);
        shaders.Add(sha);
    }

    public void RemoveAt(int num)
    {
        // count drops even when num is out of range and nothing is removed.
        count--;
        if (num < mats.Count && num < shaders.Count)
        {
            mats.RemoveAt(num);
            shaders.RemoveAt(num);
        }
    }
}
