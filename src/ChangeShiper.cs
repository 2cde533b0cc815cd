/*
 * Serializable holder of thirteen boolean flags, shs1 to shs13, all starting false, with no
 * behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
internal class ChangeShiper
{
    public bool shs1 = false;
    public bool shs10 = false;
    public bool shs11 = false;
    public bool shs12 = false;
    public bool shs13 = false;
    public bool shs2 = false;
    public bool shs3 = false;
    public bool shs4 = false;
    public bool shs5 = false;
    public bool shs6 = false;
    public bool shs7 = false;
    public bool shs8 = false;
    public bool shs9 = false;
}
