/*
 * Overlays IntVal and FloatVal at offset 0, so setting one reinterprets the other's bits, while
 * ObjVal sits apart at offset 8; each constructor clears every field before setting one.
 */
using UnityEngine;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit)]
public struct ZBParam
{
    public static ZBParam Null = new ZBParam();

    [FieldOffset(0)]
    public int IntVal;

    [FieldOffset(0)]
    public float FloatVal;

    [FieldOffset(8)]
    public object ObjVal;

    public ZBParam(int val){
		
		this = new ZBParam();
        this.IntVal = val;
    }

    public ZBParam(float val){

        this = new ZBParam();
        this.FloatVal = val;
    }

    public ZBParam(object val){

        this = new ZBParam();
        this.ObjVal = val;
    }
}
