/*
 * Works out the physical unit a formula string yields, without computing any number.
 * CalculateRecursive handles blanks, numbers, variables from VariableItems and three-letter
 * function calls. It then splits the rest at its loosest operator outside brackets and combines
 * the units of both sides with Unit's operators. The fields pos, level and bracket hold scan state
 * that every level of the recursion shares, so each call copies what it needs out of them before
 * it recurses.
 */
using System;
using System.Collections.Generic;

namespace SolnoNex
{
    public class Interpreter
    {
        /// <summary>
        /// The whole trimmed sub-formula is looked up as the key, so entries must be added before
        /// Calculate; keys of several characters match too.
        /// </summary>
        public Dictionary<string, Unit> VariableItems = new Dictionary<string, Unit>();

        private int level, pos, bracket;

        /// <summary>
        /// Finds the ')' that closes the '(' at start by counting up on '(' and down on ')' until
        /// the count is 0 again. Counting continues from the shared bracket field, so that field
        /// must be 0 on entry. For "sqr(a)" and start 3 the count reaches 0 at index 5; with no
        /// match, start itself is returned.
        /// </summary>
        private int CalculateBrackets(string formula, int start)
        {
            var end = start;
            for (var i = start; i < formula.Length; i++)
            {
                switch (formula.Substring(i,1))
                {
                    case "(":
                        bracket += 1;
                        break;
                    case ")":
                        bracket -= 1;
                        break;
                }

                if (bracket == 0)
                {
                    end = i;
                    break;
                }
            }

            return end;
        }

        private Unit CalculateRecursive(string formula)
        {

            // Blank formulas give the empty unit; a one-letter variable resolves by its key in
            // VariableItems below.
            formula = formula.Trim();
            if (formula == null || formula.Trim() == "") return UnitManager.EmptyUnit;

            string left, right, operatorPos;

            double d;
            if (double.TryParse(formula, out d)) return UnitManager.EmptyUnit;

            Unit u;
            if (VariableItems.TryGetValue(formula, out u)) return u;


            // Only a formula that is one call as a whole qualifies: '(' at index 3 and its match
            // as the last character. In "sin(a)*b" the match is at index 5 of 8, so the operator
            // split handles it instead.
            if (formula.Length > 4 && formula.Substring(3, 1) == "(")
            {
                pos = CalculateBrackets(formula, 3);

                if (pos == formula.Length - 1)
                {
                    right = formula.Substring(4, pos - 4);
                    // log, tan, sin and cos keep their argument's unit and sqr squares it; any
                    // other three-letter name falls through to the operator split.
                    switch (formula.Substring(0, 3))
                    {
                        case "log":
                        case "tan":
                        case "sin":
                        case "cos":
                            return CalculateRecursive(right);
                        case "sqr":
                            return CalculateRecursive(right)^2;
                    }
                }


            }

            // Level 6 is above every operator level, so the first operator met at depth 0 is
            // taken.
            pos = 0; level = 6;
            bracket = 0;

            // The strict 'level >' test keeps the rightmost operator of the loosest level, which
            // groups equal operators to the left: "a/b/c" splits into "a/b" and "c". From loosest
            // to tightest the levels are +, -, *, %, /, ^. Scanning leftward, ')' lowers bracket
            // and '(' raises it, so 0 means outside all brackets.
            for (int i = formula.Length - 1; i >= 0; i--)
            {
                switch (formula.Substring(i, 1))
                {
                    case "(":
                        bracket += 1;
                        break;
                    case ")":
                        bracket -= 1;
                        break;
                    case "+":
                        if (bracket == 0 && level > 0)
                        {
                            pos = i;
                            level = 0;
                        }
                        break;
                    case "-":
                        if (bracket == 0 && level > 1)
                        {
                            pos = i;
                            level = 1;
                        }
                        break;
                    case "*":
                        if (bracket == 0 && level > 2)
                        {
                            pos = i;
                            level = 2;
                        }
                        break;
                    case "%":
                        if (bracket == 0 && level > 3)
                        {
                            pos = i;
                            level = 3;
                        }
                        break;
                    case "/":
                        if (bracket == 0 && level > 4)
                        {
                            pos = i;
                            level = 4;
                        }
                        break;
                    case "^":
                        if (bracket == 0 && level > 5)
                        {
                            pos = i;
                            level = 5;
                        }
                        break;
                }
            }



            // A pos of 0 means no operator was found at depth 0 or the operator is the first
            // character; an operator in last place leaves no right side.
            if (pos == 0 || pos == formula.Length - 1) return UnitManager.EmptyUnit;


            // The sides and the operator are copied into locals because the recursive calls below
            // overwrite pos.
            left = formula.Substring(0, pos);
            right = formula.Substring(pos + 1, formula.Length - (pos + 1));
            operatorPos = formula.Substring(pos, 1);

            switch (operatorPos)
            {
                case "+":
                    return CalculateRecursive(left) + CalculateRecursive(right);
                case "-":
                    return CalculateRecursive(left) - CalculateRecursive(right);
                case "*":
                    return CalculateRecursive(left) * CalculateRecursive(right);
                case "/":
                    return CalculateRecursive(left) / CalculateRecursive(right);
                case "%":
                    return CalculateRecursive(left) % CalculateRecursive(right);
                case "^":
                    // The exponent must be a plain number such as "2"; anything else gives the
                    // empty unit.
                    if (double.TryParse(right, out d))
                    {
                        return CalculateRecursive(left) ^ double.Parse(right);
                    }
                    return UnitManager.EmptyUnit;
            }

            return UnitManager.EmptyUnit;
        }

        /// <summary>
        /// Calculates a mathemartical term recursive
        /// <para>Operators to calculate are: +, -, *, /, % and ^</para>
        /// <para>Mathematical functions are: sin, cos, tan, log, sqr</para>
        /// <para>A double values returns a Unit without type</para>
        /// </summary>
        /// <param name="formula">Mathemetical term to calculate</param>
        /// <returns>Calculated value inclusive units</returns>
        public Unit Calculate(string formula)
        {
            return CalculateRecursive(formula);
        }
    }
}
