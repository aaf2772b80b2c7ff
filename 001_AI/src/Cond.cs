/*
 * Compares two expression nodes using a relational operator string. "=" and "==" both test
 * equality, and "!=" and "<>" both test inequality. Any other operator throws FormatException, but
 * only after both sides are evaluated.
 */
using System;
using UnityEngine;

public class Cond
{
	public readonly string Operand;
	public readonly INode Left;
	public readonly INode Right;

	public Cond( string operand, INode left, INode right )
	{
		Operand = operand;
		Left = left;
		Right = right;
	}

	public bool Eval( Func<string, float> convert )
	{
		float left = Left.Eval( convert );
		float right = Right.Eval( convert );

		switch ( Operand )
		{
			// Equality is exact float comparison, so values that differ only by rounding compare
			// unequal.
			case "=": return left == right;
			case ">": return left > right;
			case "<": return left < right;
			case "==": return left == right;
			case ">=": return left >= right;
			case "<=": return left <= right;
			case "!=": return left != right;
			case "<>": return left != right;
		}

		throw new FormatException( Operand );
	}
}
