/*
 * Walks an ANTLR parse tree of a TangibleScript program and evaluates it directly. It returns a
 * Value for each node and appends an Instruction to an output list for assignments, moves, turns
 * and front-cell queries. Variables live in one flat dictionary shared by the whole program. Each
 * move and turn also updates a GridSimulator seeded from the grid configuration, so later
 * front-cell queries see the positions left by earlier statements. Evaluate is the entry point,
 * and type mismatches surface as InvalidCastException from Value.As, which is turned into the
 * script's own TypeError, ValueError or RuntimeError with the source line.
 */
using System;
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;
using System.Linq;
using TangibleScript.Movements;
using TangibleScript.Configuration;
using TangibleScript.Instructions;
using UnityEngine;

namespace TangibleScript.Evaluation
{
    /// <summary>
    /// A visitor for a ParseTree generated from the <see cref="TangibleScriptCSharpParser"/> grammar.
    /// </summary>
    public sealed class EvaluationVisitor : TangibleScriptCSharpBaseVisitor<Value>
    {
        /// <summary>
        /// Variable store with no scopes: loop variables and assignments made inside blocks stay
        /// visible after the block ends, and a later assignment to the same name overwrites the
        /// earlier value.
        /// </summary>
        private readonly Dictionary<string, Value> _memory = new Dictionary<string, Value>();
        private readonly GridConfiguration _gridConfig;
        private List<Instruction> _evaluatedInstructions;
        /// <summary>
        /// Holds the simulated grid and object headings; it is built once in the constructor and
        /// never reset, so its state carries across Evaluate calls.
        /// </summary>
        private GridSimulator _simulator;

        public EvaluationVisitor(GridConfiguration gridConfig)
        {
            _gridConfig = gridConfig;
            _simulator = new GridSimulator(gridConfig);
        }

        /// <summary>
        /// Only the output list is replaced; _memory and the simulator keep whatever earlier calls
        /// left in them. The list is in execution order, so a statement inside a loop that runs
        /// three times appears three times.
        /// </summary>
        public List<Instruction> Evaluate(IParseTree tree)
        {
            // Clean the evaluated instructions output list 
            _evaluatedInstructions = new List<Instruction>();

            Visit(tree);
            return _evaluatedInstructions;
        }

        public override Value VisitAssignStmt(TangibleScriptCSharpParser.AssignStmtContext context)
        {
            string name = context.NAME().GetText();
            Value value = Visit(context.test());

            // Save the instruction
            _evaluatedInstructions.Add(new AssignInstruction(context.Start.Line, name, value));

            // Stored after the instruction is recorded, and the same Value object is referenced by
            // both.
            _memory[name] = value;

            return value;
        }

        public override Value VisitMoveStmt(TangibleScriptCSharpParser.MoveStmtContext context)
        {
            try
            {
                // An operand of the wrong type makes As throw InvalidCastException, which is
                // caught below.
                int objetNumber = Visit(context.atom()).As<TangibleObject>().Number;

                // Without a count expression the move is a single step; the simulator also
                // performs a count of 0 once, and performs no step for a negative count.
                int movementCount = context.expr() == null ? 1 : Visit(context.expr()).As<int>();

                // Only FORWARD is tested, so any direction without it becomes MoveBackward.
                Movement movement = context.medialDirection().FORWARD() == null
                    ? Movement.MoveBackward
                    : Movement.MoveForward;
                
                TangibleInstruction move = new TangibleInstruction(context.Start.Line, objetNumber, movementCount,movement);
                _evaluatedInstructions.Add(move);
                // The simulator leaves the object in place for steps blocked by the grid edge or
                // another object, but the instruction is still recorded with the full count.
                _simulator.Simulate(move);
            }
            catch (InvalidCastException)
            {
                throw new TypeError("The move statement expects a tangible object and an integer", context.Start.Line);
            }

            return Value.Void;
        }

        public override Value VisitTurnStmt(TangibleScriptCSharpParser.TurnStmtContext context)
        {
            try
            {
                int objetNumber = Visit(context.atom()).As<TangibleObject>().Number;
                int rotation = context.expr() == null ? 90 : Visit(context.expr()).As<int>();
                Movement mvt = context.lateralDirection().LEFT() == null ? Movement.TurnRight : Movement.TurnLeft;
                
                // Checked before anything is recorded, so an invalid angle leaves no instruction
                // and no change to the simulated heading.
                if (rotation % 45 != 0)
                    throw new ValueError("The rotation must be a multiple of 45 degrees", context.Start.Line);

                // The instruction stores 45-degree steps while the simulator takes degrees:
                // turning 135 records a count of 3 and rotates the simulated heading by three
                // 45-degree steps.
                _evaluatedInstructions.Add(new TangibleInstruction(context.Start.Line, objetNumber, rotation / 45, mvt));
                _simulator.SimulateTurn(objetNumber, mvt, rotation);

            }
            catch (InvalidCastException)
            {
                throw new TypeError("The turn statement expects a tangible object and an integer", context.Start.Line);
            }

            return Value.Void;
        }

        public override Value VisitTest(TangibleScriptCSharpParser.TestContext context)
        {
            return Visit(context.orTest());
        }

        /// <summary>
        /// A single operand passes through with any type, so plain expressions can flow through the
        /// boolean layers. With several, operands are evaluated left to right and evaluation stops
        /// at the first true one, so operands after it are neither evaluated nor type-checked.
        /// </summary>
        public override Value VisitOrTest(TangibleScriptCSharpParser.OrTestContext context)
        {
            TangibleScriptCSharpParser.AndTestContext[] conjunctions = context.andTest();

            if (conjunctions.Length == 1)
                return Visit(conjunctions[0]);

            foreach (var conjunction in conjunctions)
            {
                Value value = Visit(conjunction);

                if (!value.Is<bool>())
                    throw new TypeError("Operator OR can only be used between two boolean values", context.Start.Line);

                if (value.As<bool>())
                    return new Value(true);
            }

            return new Value(false);
        }

        /// <summary>
        /// Mirrors VisitOrTest: it stops at the first false operand and returns false, otherwise
        /// true.
        /// </summary>
        public override Value VisitAndTest(TangibleScriptCSharpParser.AndTestContext context)
        {
            TangibleScriptCSharpParser.NotTestContext[] conjunctions = context.notTest();

            if (conjunctions.Length == 1)
                return Visit(conjunctions[0]);

            foreach (var conjunction in conjunctions)
            {
                Value value = Visit(conjunction);

                if (!value.Is<bool>())
                    throw new TypeError("Operator AND can only be used between two boolean values", context.Start.Line);

                if (!value.As<bool>())
                    return new Value(false);
            }

            return new Value(true);
        }

        public override Value VisitNotTest(TangibleScriptCSharpParser.NotTestContext context)
        {
            try
            {
                return context.notTest() == null
                    ? Visit(context.comparison())
                    : new Value(!Visit(context.notTest()).As<bool>());
            }
            catch (InvalidCastException)
            {
                throw new RuntimeError("Operator NOT can only be used in front of a boolean value",
                    context.Start.Line);
            }
        }


        /// <summary>
        /// Records the query and returns what the simulator sees in the cell ahead of the object's
        /// heading: -1 beyond the grid edge, 0 for an empty cell, otherwise the occupant's number.
        /// </summary>
        public override Value VisitStatFrontStmt(TangibleScriptCSharpParser.StatFrontStmtContext context)
        {
            try
            {
                int objetNumber = Visit(context.objectAtom()).As<TangibleObject>().Number;
                // Save the instruction
                DevantInstruction dev = new DevantInstruction(context.Start.Line,objetNumber);
                _evaluatedInstructions.Add(dev);
                int res =_simulator.caseDevant(objetNumber);
                return new Value(res);
            }
            catch (InvalidCastException)
            {
                throw new TypeError("The stat statement expects a tangible object and an integer", context.Start.Line);
            }
        }

        /// <summary>
        /// With no operator this is just an expression and is returned unchanged. Operators chain
        /// pairwise, so a &lt; b &lt; c means a &lt; b and b &lt; c: for 1 &lt; 2 &lt; 2 the first
        /// pair passes, the second fails, and the result is false.
        /// </summary>
        public override Value VisitComparison(TangibleScriptCSharpParser.ComparisonContext context)
        {
            TangibleScriptCSharpParser.CompOpContext[] comparisons = context.compOp();

            if (comparisons.Length == 0)
                return Visit(context.expr(0));

            try
            {
                TangibleScriptCSharpParser.ExprContext[] expressions = context.expr();

                for (int i = 0; i < comparisons.Length; i++)
                {
                    TangibleScriptCSharpParser.CompOpContext comparison = comparisons[i];
                    Value expr1 = Visit(expressions[i]);
                    Value expr2 = Visit(expressions[i + 1]);

                    // Equality and inequality use Value.Equals and accept any types, while the
                    // four ordering operators need integers; a boxed int never equals a boxed
                    // bool, so 1 == true yields false rather than an error.
                    if ((comparison.EQUALS() != null && expr1.Equals(expr2)) ||
                        (comparison.NOT_EQUALS() != null && !expr1.Equals(expr2)) ||
                        (comparison.GREATER_EQUAL() != null && expr1.As<int>() >= expr2.As<int>()) ||
                        (comparison.GREATER_THAN() != null && expr1.As<int>() > expr2.As<int>()) ||
                        (comparison.LESS_EQUAL() != null && expr1.As<int>() <= expr2.As<int>()) ||
                        (comparison.LESS_THAN() != null && expr1.As<int>() < expr2.As<int>()))
                        continue;

                    return new Value(false);
                }


                return new Value(true);
            }
            catch (InvalidCastException)
            {
                throw new TypeError("You can only use comparison operators between integers", context.Start.Line);
            }
        }

        /// <summary>
        /// Sums left to right, so 5 - 2 + 1 gives 4. With one term the value passes through with
        /// any type.
        /// </summary>
        public override Value VisitExpr(TangibleScriptCSharpParser.ExprContext context)
        {
            TangibleScriptCSharpParser.TermContext[] terms = context.term();

            if (terms.Length == 1)
                return Visit(terms[0]);

            try
            {
                TangibleScriptCSharpParser.ExprOpContext[] operations = context.exprOp();
                int result = Visit(terms[0]).As<int>();

                for (int i = 0; i < operations.Length; i++)
                {
                    Value value = Visit(terms[i + 1]);
                    TangibleScriptCSharpParser.ExprOpContext operation = operations[i];

                    if (operation.PLUS() != null)
                        result += value.As<int>();
                    else if (operation.MINUS() != null)
                        result -= value.As<int>();
                }

                return new Value(result);
            }
            catch (InvalidCastException)
            {
                throw new TypeError("You can only add or substract integers", context.Start.Line);
            }
        }

        /// <summary>
        /// Multiplies, divides and takes remainders left to right with C# integer rules: 7 / 2
        /// gives 3, -7 / 2 gives -3, and -7 % 2 gives -1, with the sign following the dividend.
        /// </summary>
        public override Value VisitTerm(TangibleScriptCSharpParser.TermContext context)
        {
            TangibleScriptCSharpParser.FactorContext[] factors = context.factor();

            if (factors.Length == 1)
                return Visit(factors[0]);

            TangibleScriptCSharpParser.TermOpContext[] operations = context.termOp();
            try
            {
                int result = Visit(factors[0]).As<int>();

                for (int i = 0; i < operations.Length; i++)
                {
                    TangibleScriptCSharpParser.TermOpContext operation = operations[i];
                    int value = Visit(factors[i + 1]).As<int>();

                    if (operation.STAR() != null)
                        result *= value;
                    else if (operation.DIV() != null)
                        result /= value;
                    else if (operation.MOD() != null)
                        result %= value;
                }

                return new Value(result);
            }
            catch (InvalidCastException)
            {
                throw new TypeError("You can only multiply or divide integers", context.Start.Line);
            }
            catch (DivideByZeroException)
            {
                // Covers both division and remainder by zero.
                throw new ValueError("You can not divide by zero", context.Start.Line);
            }
        }

        /// <summary>
        /// Unary sign: a leading minus negates, and a leading plus still forces the operand to be
        /// an integer.
        /// </summary>
        public override Value VisitFactor(TangibleScriptCSharpParser.FactorContext context)
        {
            if (context.atom() != null)
                return Visit(context.atom());

            try
            {
                int result = Visit(context.factor()).As<int>();
                TangibleScriptCSharpParser.ExprOpContext operation = context.exprOp();

                return operation.MINUS() == null
                    ? new Value(result)
                    : new Value(-result);
            }
            catch (InvalidCastException)
            {
                throw new TypeError("You can only add or substract integers", context.Start.Line);
            }
        }

        public override Value VisitParenTest(TangibleScriptCSharpParser.ParenTestContext context)
        {
            return Visit(context.test());
        }

        public override Value VisitNameAtom(TangibleScriptCSharpParser.NameAtomContext context)
        {
            string name = context.GetText();

            // Lookup the value of the variable has it has been defined
            if (_memory.ContainsKey(name))
                return _memory[name];

            throw new NameError("Variable name '" + name + "' is not defined", context.Start.Line);
        }

        /// <summary>
        /// Only numbers declared in the grid configuration are accepted, and the resulting
        /// TangibleObject holds just the number.
        /// </summary>
        public override Value VisitObjectAtom(TangibleScriptCSharpParser.ObjectAtomContext context)
        {
            int number = Visit(context.integerAtom()).As<int>();

            if (!_gridConfig.TangibleObjects.ContainsKey(number))
                throw new ValueError("No such object with this number : " + number, context.Start.Line);

            return new Value(new TangibleObject(number));
        }
        
        public override Value VisitIntegerAtom(TangibleScriptCSharpParser.IntegerAtomContext context)
        {
            // A front-cell query written as an integer atom is delegated, so its integer result
            // can be used in arithmetic and comparisons.
            if (context.GetText().StartsWith("devantobjet"))
            {
                return VisitStatFrontStmt(context.statFrontStmt());
            }
            return new Value(int.Parse(context.GetText()));
            
        }

        public override Value VisitBooleanAtom(TangibleScriptCSharpParser.BooleanAtomContext context)
        {
            return new Value(context.TRUE() != null);
        }

        /// <summary>
        /// Both bounds are evaluated once before the loop and both are inclusive: from 1 to 3 runs
        /// the body with 1, 2 and 3. If the start exceeds the end, the body never runs and the
        /// variable is not assigned. The counter is a local, so assigning to the variable in the
        /// body does not change the iteration count, and afterwards the variable keeps the last
        /// value, here 3.
        /// </summary>
        public override Value VisitForStmt(TangibleScriptCSharpParser.ForStmtContext context)
        {
            string variable = context.NAME().GetText();
            TangibleScriptCSharpParser.ExprContext[] expressions = context.expr();
            int begin = Visit(expressions[0]).As<int>();
            int end = Visit(expressions[1]).As<int>();

            for (; begin <= end; begin++)
            {
                _memory[variable] = new Value(begin);
                Visit(context.suite());
            }

            return Value.Void;
        }

        /// <summary>
        /// Tests are tried in order, and the first true one runs its suite and returns. The i-th
        /// test is paired with the i-th suite, and one suite more than there are IF tokens means
        /// the last suite is the else branch, run only when every test is false.
        /// </summary>
        public override Value VisitIfStmt(TangibleScriptCSharpParser.IfStmtContext context)
        {
            TangibleScriptCSharpParser.TestContext[] tests = context.test();
            TangibleScriptCSharpParser.SuiteContext[] suites = context.suite();
            ITerminalNode[] ifs = context.IF();

            for (int i = 0; i < ifs.Length; i++)
            {
                if (Visit(tests[i]).As<bool>())
                {
                    Visit(suites[i]);
                    return Value.Void;
                }
            }

            if (suites.Length == ifs.Length + 1)
                Visit(suites.Last());

            return Value.Void;
        }

        /// <summary>
        /// The test is re-evaluated before each pass, so the body must change something the test
        /// reads, such as a variable or a front-cell result, for the loop to end.
        /// </summary>
        public override Value VisitWhileStmt(TangibleScriptCSharpParser.WhileStmtContext context)
        {
            while (Visit(context.test()).As<bool>())
                Visit(context.suite());

            return Value.Void;
        }
    }
}
