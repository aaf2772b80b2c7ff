/*
 * Leaf expression node whose value is the converter's result for its text.
 */
using System;

public class Node : INode
{
	public readonly string Text;

	public Node( string text )
	{
		Text = text;
	}

	public float Eval( Func<string, float> convert )
	{
		return convert( Text );
	}
}
