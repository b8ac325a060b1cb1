using System;
using System.Data;

/// <summary>
/// Evaluates an arithmetic formula from the data tables (Utility.Eval). Parse checks the formula,
/// Evaluate computes it.
/// </summary>
public class RPN
{
    private object m_Value;

    /// <summary>
    /// False when the text is not a well-formed formula.
    /// </summary>
    public bool Parse(string expr)
    {
        try
        {
            m_Value = new DataTable().Compute(expr, null);
            return !(m_Value is DBNull);
        }
        catch (Exception)
        {
            return false;
        }
    }

    public object Evaluate()
    {
        return m_Value;
    }
}
