/*
 * Arithmetic expression node: evaluates left then right, then applies +, -, *, / or %; any other
 * operator throws FormatException.
 */
using System;

public class Tree : INode
{
	public readonly string Operand;
	public readonly INode Left;
	public readonly INode Right;

	public Tree( string operand, INode left, INode right )
	{
		Operand = operand;
		Left = left;
		Right = right;
	}

	public float Eval( Func<string, float> convert )
	{
		float left = Left.Eval( convert );
		float right = Right.Eval( convert );

		switch ( Operand )
		{
			case "+": return left + right;
			case "-": return left - right;
			case "*": return left * right;
			// Float division by zero yields infinity or NaN, not an exception.
			case "/": return left / right;
			case "%": return left % right;
		}

		throw new FormatException( Operand );
	}
}
