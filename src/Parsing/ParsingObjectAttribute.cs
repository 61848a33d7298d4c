/*
 * Attaches parsing metadata to an expression class. The constructor sets its object type and
 * priority, and named arguments add optional operator or function text plus commutative and
 * associative flags. ScalarHypArcSinus, for example, is tagged Function, 856, "asinh".
 */
using System;

namespace jalritra.Lib.MathLib.Parsing
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ParsingObjectAttribute : System.Attribute
    {
        private ParsingObjectType ptype;
        private double priority;
        /// <summary>
        /// Character stays empty and both flags stay false unless the usage sets them.
        /// </summary>
        private string pvalue = string.Empty;
        private bool commutative = false;
        private bool associative = false;

        public ParsingObjectAttribute(ParsingObjectType type, double priority)
        {
            this.ptype = type;
            this.priority = priority;
        }

        public ParsingObjectType Type
        {
            get { return this.ptype; }
        }

        public double Priority
        {
            get { return this.priority; }
            set { priority = value; }
        }

        public string Character
        {
            get { return pvalue; }
            set { pvalue = value; }
        }

        public bool Commutative
        {
            get { return this.commutative; }
            set { this.commutative = value; }
        }

        public bool Associative
        {
            get { return associative; }
            set { associative = value; }
        }
    }
}
