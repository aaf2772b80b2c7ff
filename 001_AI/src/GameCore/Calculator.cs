using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace GameCore
{
	/// <summary>
	/// A formula read into a tree of Tree and Node, or a Cond when it compares two sides
	/// ("one + 2 >= two"). * / % bind tighter than + -, parentheses group, a leaf is a number or a
	/// variable name (dots allowed: "skill.1"). A malformed formula throws FormatException.
	/// </summary>
	public class Calculator
	{
		private static readonly Regex token = new Regex( @"\G\s*(\d+(?:\.\d+)?|[^\W\d][\w.]*|==|!=|<>|<=|>=|[-+*/%()=<>])" );
		private static readonly string[] compares = { "=", "==", "!=", "<>", "<", ">", "<=", ">=" };

		private readonly List<string> tokens = new List<string>();
		private int pos;
		private readonly INode tree;
		private readonly Cond cond;

		public Calculator( string exp )
		{
			Match m;
			int at = 0;
			while ( ( m = token.Match( exp, at ) ).Success )
			{
				tokens.Add( m.Groups[ 1 ].Value );
				at += m.Length;
			}
			if ( exp.Substring( at ).Trim().Length > 0 )
			{
				throw new FormatException( "unexpected '" + exp.Substring( at ).Trim()[ 0 ] + "'" );
			}

			tree = Sum();
			if ( Array.IndexOf( compares, Peek() ) >= 0 )
			{
				string op = tokens[ pos++ ];
				cond = new Cond( op, tree, Sum() );
			}
			if ( Peek() != null )
			{
				throw Unexpected();
			}
		}

		/// <summary>
		/// The value over the variables; a comparison gives 1 when it holds, else 0. An unknown
		/// variable throws KeyNotFoundException.
		/// </summary>
		public float Eval( Dictionary<string, float> vars )
		{
			Func<string, float> convert = text => char.IsDigit( text[ 0 ] ) ? float.Parse( text, CultureInfo.InvariantCulture ) : vars[ text ];
			if ( cond != null )
			{
				return cond.Eval( convert ) ? 1 : 0;
			}
			return tree.Eval( convert );
		}

		/// <summary>
		/// The tree in prefix form: "1 + 2 * 3" shows as "(+ 1 (* 2 3))".
		/// </summary>
		public string Show()
		{
			return Show( text => text );
		}

		/// <summary>
		/// The tree with each variable's value beside its name: "(+ one=1 2)".
		/// </summary>
		public string Show( Dictionary<string, float> vars )
		{
			return Show( text => vars.ContainsKey( text ) ? text + "=" + vars[ text ] : text );
		}

		private string Show( Func<string, string> leaf )
		{
			return cond != null ? Show( cond.Operand, cond.Left, cond.Right, leaf ) : Show( tree, leaf );
		}

		private static string Show( INode node, Func<string, string> leaf )
		{
			var t = node as Tree;
			return t == null ? leaf( ( (Node)node ).Text ) : Show( t.Operand, t.Left, t.Right, leaf );
		}

		private static string Show( string operand, INode left, INode right, Func<string, string> leaf )
		{
			return "(" + operand + " " + Show( left, leaf ) + " " + Show( right, leaf ) + ")";
		}

		private string Peek()
		{
			return pos < tokens.Count ? tokens[ pos ] : null;
		}

		private FormatException Unexpected()
		{
			return new FormatException( Peek() == null ? "unexpected end" : "unexpected '" + Peek() + "'" );
		}

		private INode Sum()
		{
			return Binary( Product, "+", "-" );
		}

		private INode Product()
		{
			return Binary( Leaf, "*", "/", "%" );
		}

		/// <summary>
		/// Operands joined left to right by the given operators: "8 - 2 - 1" is (8 - 2) - 1.
		/// </summary>
		private INode Binary( Func<INode> operand, params string[] operators )
		{
			INode left = operand();
			while ( Array.IndexOf( operators, Peek() ) >= 0 )
			{
				string op = tokens[ pos++ ];
				left = new Tree( op, left, operand() );
			}
			return left;
		}

		private INode Leaf()
		{
			string text = Peek();
			if ( text == "(" )
			{
				pos++;
				INode inner = Sum();
				if ( Peek() != ")" )
				{
					throw Unexpected();
				}
				pos++;
				return inner;
			}
			if ( text == null || "()+-*/%=<>!".IndexOf( text[ 0 ] ) >= 0 )
			{
				throw Unexpected();
			}
			pos++;
			return new Node( text );
		}
	}
}
