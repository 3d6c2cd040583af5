using System;
using System.Globalization;

/// <summary>
/// Evaluates the arithmetic of a skill description (SkillInfoData.getDescs): numbers, + - * /,
/// unary minus and parentheses. getDescs separates the tokens with '&amp;' ("3&amp;&amp;*&amp;10" for
/// level 3 in "{L*10}"); '&amp;', spaces and any other character are skipped. The value is worked
/// in decimal and rounded to two places for the text; an empty expression is 0.
/// </summary>
public class Expression
{
	private string text;
	private int pos;

	public double clac(string expression)
	{
		text = expression ?? string.Empty;
		pos = 0;
		if (Peek() == '\0')
		{
			return 0;
		}
		decimal value = Sum();
		return (double)Math.Round(value, 2);
	}

	// The next character that means something, or '\0' at the end.
	private char Peek()
	{
		while (pos < text.Length && !char.IsDigit(text[pos]) && "+-*/().".IndexOf(text[pos]) < 0)
		{
			pos++;
		}
		return pos < text.Length ? text[pos] : '\0';
	}

	private decimal Sum()
	{
		decimal value = Product();
		for (char c = Peek(); c == '+' || c == '-'; c = Peek())
		{
			pos++;
			value = c == '+' ? value + Product() : value - Product();
		}
		return value;
	}

	private decimal Product()
	{
		decimal value = Factor();
		for (char c = Peek(); c == '*' || c == '/'; c = Peek())
		{
			pos++;
			value = c == '*' ? value * Factor() : value / Factor();
		}
		return value;
	}

	private decimal Factor()
	{
		char c = Peek();
		if (c == '-')
		{
			pos++;
			return -Factor();
		}
		if (c == '(')
		{
			pos++;
			decimal value = Sum();
			if (Peek() == ')')
			{
				pos++;
			}
			return value;
		}
		int start = pos;
		while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
		{
			pos++;
		}
		if (pos == start)
		{
			throw new FormatException("number expected at " + pos + " in " + text);
		}
		return decimal.Parse(text.Substring(start, pos - start), CultureInfo.InvariantCulture);
	}
}
