using System;

/// <summary>
/// A part of a formula; convert tells what a leaf's text means as a number.
/// </summary>
public interface INode
{
    float Eval(Func<string, float> convert);
}
