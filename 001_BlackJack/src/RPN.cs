using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Evaluates an arithmetic formula from the data tables (Utility.Eval): Parse turns the infix text
/// into reverse Polish notation, Evaluate computes it as a double. Supports numbers, + - * / % ^,
/// unary minus and parentheses.
/// </summary>
public class RPN
{
    private List<string> m_Output = new List<string>();

    /// <summary>
    /// False when the text is not a well-formed formula.
    /// </summary>
    public bool Parse(string expr)
    {
        m_Output.Clear();
        Stack<string> ops = new Stack<string>();
        bool expectOperand = true;
        int i = 0;
        while (i < expr.Length)
        {
            char c = expr[i];
            if (char.IsWhiteSpace(c))
            {
                i++;
            }
            else if (char.IsDigit(c) || c == '.')
            {
                if (!expectOperand)
                    return false;
                int start = i;
                while (i < expr.Length && (char.IsDigit(expr[i]) || expr[i] == '.'))
                    i++;
                // An exponent as double.ToString writes it, e.g. "1E-05".
                if (i + 1 < expr.Length && (expr[i] == 'E' || expr[i] == 'e'))
                {
                    int j = i + 1;
                    if (expr[j] == '+' || expr[j] == '-')
                        j++;
                    if (j < expr.Length && char.IsDigit(expr[j]))
                    {
                        i = j;
                        while (i < expr.Length && char.IsDigit(expr[i]))
                            i++;
                    }
                }
                string number = expr.Substring(start, i - start);
                double value;
                if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return false;
                m_Output.Add(number);
                expectOperand = false;
            }
            else if (c == '(')
            {
                if (!expectOperand)
                    return false;
                ops.Push("(");
                i++;
            }
            else if (c == ')')
            {
                if (expectOperand)
                    return false;
                while (ops.Count > 0 && ops.Peek() != "(")
                    m_Output.Add(ops.Pop());
                if (ops.Count == 0)
                    return false;
                ops.Pop();
                i++;
            }
            else if ("+-*/%^".IndexOf(c) >= 0)
            {
                string op = c.ToString();
                if (expectOperand)
                {
                    // A sign before an operand: "-" becomes negation, "+" is dropped.
                    if (c == '+') { i++; continue; }
                    if (c != '-') return false;
                    op = "neg";
                }
                else
                {
                    while (ops.Count > 0 && ops.Peek() != "(" &&
                           (Precedence(ops.Peek()) > Precedence(op) ||
                            (Precedence(ops.Peek()) == Precedence(op) && op != "^")))
                        m_Output.Add(ops.Pop());
                }
                ops.Push(op);
                expectOperand = true;
                i++;
            }
            else
            {
                return false;
            }
        }
        if (expectOperand)
            return false;
        while (ops.Count > 0)
        {
            string op = ops.Pop();
            if (op == "(")
                return false;
            m_Output.Add(op);
        }
        return true;
    }

    /// <summary>
    /// The value of the last parsed formula, as a boxed double.
    /// </summary>
    public object Evaluate()
    {
        Stack<double> stack = new Stack<double>();
        foreach (string token in m_Output)
        {
            if (token == "neg")
            {
                stack.Push(-stack.Pop());
                continue;
            }
            if (token.Length > 1 || "+-*/%^".IndexOf(token[0]) < 0)
            {
                stack.Push(double.Parse(token, CultureInfo.InvariantCulture));
                continue;
            }
            double b = stack.Pop();
            double a = stack.Pop();
            switch (token)
            {
                case "+": stack.Push(a + b); break;
                case "-": stack.Push(a - b); break;
                case "*": stack.Push(a * b); break;
                case "/": stack.Push(a / b); break;
                case "%": stack.Push(a % b); break;
                case "^": stack.Push(Math.Pow(a, b)); break;
            }
        }
        return stack.Pop();
    }

    private static int Precedence(string op)
    {
        switch (op)
        {
            case "+":
            case "-":
                return 1;
            case "*":
            case "/":
            case "%":
                return 2;
            case "neg":
                return 3;
            default:
                return 4;
        }
    }
}
