/*
 * Keeps a registry of ScalarExpressionVariable objects keyed by variable name, so repeated lookups
 * of a name share one instance; lookups create and register missing variables, and callers can
 * also add, remove or clear entries.
 */
using System;
using System.Collections.Specialized;
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib.Core
{
    public class VariableManager
    {
		private HybridDictionary hd;

        /// <summary>
        /// constructor
        /// </summary>
		public VariableManager()
		{
			hd = new HybridDictionary();
		}

		/// <summary>
		/// Returns the variable already registered under name and ignores exp; otherwise builds one
		/// from name and exp and registers it under its VariableName.
		/// </summary>
		public ScalarExpressionVariable GetCreateVariable(string name, IScalarExpression exp)
		{

			if (hd.Contains(name))
			{
				return(ScalarExpressionVariable)hd[name];
			}
			else
			{
				ScalarExpressionVariable ret = new ScalarExpressionVariable(name, exp);
				hd.Add(ret.VariableName, ret);
				return ret;
			}

		}

		public ScalarExpressionVariable GetCreateVariable(string name)
		{

			if (hd.Contains(name))
			{
				return(ScalarExpressionVariable)hd[name];
			}
			else
			{
				// Without an expression, a new variable starts with ScalarExpressionValue.One.
				ScalarExpressionVariable ret = new ScalarExpressionVariable(name, ScalarExpressionValue.One);
				hd.Add(ret.VariableName, ret);
				return ret;
			}
		}

        public void AddVariable(ScalarExpressionVariable variable)
        {
            // If a variable with that name is already registered, it is kept and the passed one is
            // not stored.
            if (!hd.Contains(variable.VariableName))
            {
                hd.Add(variable.VariableName,variable);
            }
        }

        public void ClearVariables()
        {
            hd.Clear();
        }

        public void RemoveVariable(string name)
        {
            hd.Remove(name);
        }
    }
}
