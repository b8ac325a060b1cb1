/*
 * Static helpers for Unity objects and values. They toggle activation and renderers without
 * failing on null, set layers recursively, test a point against a box, and move positions from the
 * main camera's screen into the UI camera's world. They also substitute placeholders into an
 * expression before handing it to RPN, and read a network interface's physical address with a
 * platform fallback. The methods share no state and can be called in any order; the camera helpers
 * read Camera.main and UICamera.currentCamera at the moment they are called.
 */
using System;
using System.Security.Cryptography;

using UnityEngine;

#region ьюимЕФ󲿹ߺ
public class Utility : MonoBehaviour
{	
    /// <summary>
    /// Only the object's own activeSelf flag is checked, so a child of an inactive parent still
    /// counts as active; null gives false.
    /// </summary>
    public static bool IsActive(GameObject obj)
    {
        if (obj == null)
        {
            return false;
        }
        else if (obj.activeSelf)
        {
            return true;
        }
        return false;
    }
	
	public static void SetActive(GameObject obj, bool flag)
    {
        // The call is skipped when the own flag already equals flag, and null is ignored.
        if (obj != null && IsActive(obj) != flag)
            obj.SetActive(flag);
    }

    public static void SetRender(GameObject obj, bool flag)
    {
        if (obj == null)
            return;

        // The array includes a renderer on obj itself and, with no includeInactive argument, only
        // renderers under active children.
        Renderer[] rs = obj.GetComponentsInChildren<Renderer>();
        int i;
        for (i = 0; i < rs.Length; i++)
        {
            rs[i].enabled = flag;
        }
    }

    /// <summary>
    /// жиҪеheihei
    /// </summary>
    public static void SetLayerRecursively(Transform root, int layer)
    {
        // Enumerating a Transform yields its direct children, so root keeps its own layer while
        // every descendant at any depth gets the new one.
        foreach (Transform child in root)
        {
            child.gameObject.layer = layer;
            SetLayerRecursively(child, layer);
        }
    }
	
	#region 3DжŲoWзŲoюо
    public static bool IsInBoxByPoint(Vector3 orgi, Vector3 target, Vector3 scale)
    {
        // Each axis compares the distance with half the box size: with scale (2,2,2), a target 1
        // unit away on every axis is inside (the edge counts), one 1.01 away on any axis is not.
        if (Mathf.Abs(orgi.x - target.x) > scale.x * 0.5f || Mathf.Abs(orgi.y - target.y) > scale.y * 0.5f || Mathf.Abs(orgi.z - target.z) > scale.z * 0.5f)
            return false;
        return true;
    }

    #endregion

    #region энВйИnЗŲoюoЩйзкiGUIхЯX

    /// <summary>
    /// Camera.main eъкGUICamera
    /// </summary>
    public static Vector3 MainCameraWorldToUiCameraWorld(Vector3 worldPos)
    {
        // The result holds pixels in x and y and the depth in front of the main camera in z.
        Vector3 screenPos = Camera.main.WorldToScreenPoint(worldPos);

        if (UICamera.currentCamera != null)
        {
            // Depth is forced to 1 so the point lands one unit in front of the UI camera; without
            // a UI camera the method returns Vector3.zero.
            screenPos.z = 1;
            screenPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
            return screenPos;
        }

        return Vector3.zero;
    }

    /// <summary>
    /// eqlэнВйШzСлССёЙхЯ(XЕZзфo>эЩйЦЯй)
    /// </summary>
    /// <param name="curCamera">Ию(Unity.Camera)ьюаCameraеф</param>
    public static Vector3 ScreenToWorld(Camera curCamera, Vector3 ScreenPos, float z)
    {
        // A depth at or below 0.1 takes the supplied z, e.g. (100,200,0) with z 10 becomes a point
        // 10 units in front of curCamera.
        if (ScreenPos.z <= 0.1f)
        {
            ScreenPos.z = z;
        }
        return curCamera.ScreenToWorldPoint(ScreenPos);
    }
    #endregion

    #region ЙыNLXE

    /// <summary>
    /// ЙыNLXE
    /// </summary>
    public static double Eval(string expression, double param)
    {
        // Every "$a" is replaced by param formatted in the current culture; when Parse fails the
        // method returns 0.
        string expr = expression.Replace("$a", param.ToString());
        RPN rpn = new RPN();
        if (rpn.Parse(expr))
        {
            return double.Parse(rpn.Evaluate().ToString());
        }

        return 0;
    }

    public static double Eval(string expression, double param1, double param2)
    {
        // "$a" is replaced before "$b", and the result is handled as in the one-parameter
        // overload.
        string expr = expression.Replace("$a", param1.ToString());
        expr = expr.Replace("$b", param2.ToString());
        RPN rpn = new RPN();
        if (rpn.Parse(expr))
        {
            return double.Parse(rpn.Evaluate().ToString());
        }

        return 0;
    }
    #endregion

    #region nzШЁmacezK
    public static string GetMacAddress()
    {
        string remo = string.Empty;

        // Interfaces are scanned in the order returned: one described as "en0" wins at once,
        // otherwise the first with a non-empty physical address is taken.
        System.Net.NetworkInformation.NetworkInterface[] nets = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
        if (nets != null)
        {
            foreach (var nt in nets)
            {
                Debug.Log(nt.Description);
                if (nt.Description == "en0")
                {
                    remo = nt.GetPhysicalAddress().ToString();
                    break;
                }
                else
                {
                    remo = nt.GetPhysicalAddress().ToString();
                    if (remo != string.Empty)
                    {
                        break;
                    }
                }
            }
        }

        // With no address from any interface, the value from PlatformTools' GetAndroidID is
        // returned instead.
        if (remo == string.Empty)
        {
            remo = PlatformTools.GetIns().GetAndroidID();//SystemInfoзпф▀йзюliA|
        }

        return remo;
    }
    #endregion
}
#endregion
