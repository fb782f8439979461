// Generated from TangibleScriptCSharp.g4 by ANTLR 4.5.3

// Unreachable code detected
#pragma warning disable 0162
// The variable '...' is assigned but its value is never used
#pragma warning disable 0219
// Missing XML comment for publicly visible type or member '...'
#pragma warning disable 1591
using Antlr4.Runtime.Misc;

/// <summary>
/// This interface defines a complete generic visitor for a parse tree produced
/// by <see cref="TangibleScriptCSharpParser"/>.
/// </summary>
/// <typeparam name="Result">The return type of the visit operation.</typeparam>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.5.3")]
[System.CLSCompliant(false)]
public interface ITangibleScriptCSharpVisitor<Result> : Antlr4.Runtime.Tree.IParseTreeVisitor<Result> {
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.singleInput"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSingleInput([NotNull] TangibleScriptCSharpParser.SingleInputContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.fileInput"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitFileInput([NotNull] TangibleScriptCSharpParser.FileInputContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.endOfFile"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitEndOfFile([NotNull] TangibleScriptCSharpParser.EndOfFileContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.suite"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSuite([NotNull] TangibleScriptCSharpParser.SuiteContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.test"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTest([NotNull] TangibleScriptCSharpParser.TestContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>orTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitOrTest([NotNull] TangibleScriptCSharpParser.OrTestContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>andTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAndTest([NotNull] TangibleScriptCSharpParser.AndTestContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>notTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNotTest([NotNull] TangibleScriptCSharpParser.NotTestContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>comparaison</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitComparison([NotNull] TangibleScriptCSharpParser.ComparisonContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.compOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitCompOp([NotNull] TangibleScriptCSharpParser.CompOpContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.expr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitExpr([NotNull] TangibleScriptCSharpParser.ExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.exprOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitExprOp([NotNull] TangibleScriptCSharpParser.ExprOpContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.term"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTerm([NotNull] TangibleScriptCSharpParser.TermContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.termOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTermOp([NotNull] TangibleScriptCSharpParser.TermOpContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.factor"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitFactor([NotNull] TangibleScriptCSharpParser.FactorContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.atom"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAtom([NotNull] TangibleScriptCSharpParser.AtomContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>parenTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.parenTest"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitParenTest([NotNull] TangibleScriptCSharpParser.ParenTestContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>nameAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNameAtom([NotNull] TangibleScriptCSharpParser.NameAtomContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>objectAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitObjectAtom([NotNull] TangibleScriptCSharpParser.ObjectAtomContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>integerAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNumber"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitIntegerAtom([NotNull] TangibleScriptCSharpParser.IntegerAtomContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>booleanAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomBool"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitBooleanAtom([NotNull] TangibleScriptCSharpParser.BooleanAtomContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.simpleStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSimpleStmt([NotNull] TangibleScriptCSharpParser.SimpleStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>endOfFileSimpleStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.simpleStmtAlt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitEndOfFileSimpleStmt([NotNull] TangibleScriptCSharpParser.EndOfFileSimpleStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.basicStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitBasicStmt([NotNull] TangibleScriptCSharpParser.BasicStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.compoundStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitCompoundStmt([NotNull] TangibleScriptCSharpParser.CompoundStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitStmt([NotNull] TangibleScriptCSharpParser.StmtContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>assignStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.assignStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAssignStmt([NotNull] TangibleScriptCSharpParser.AssignStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.lateralDirection"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitLateralDirection([NotNull] TangibleScriptCSharpParser.LateralDirectionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.medialDirection"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitMedialDirection([NotNull] TangibleScriptCSharpParser.MedialDirectionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.forStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitForStmt([NotNull] TangibleScriptCSharpParser.ForStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.ifStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitIfStmt([NotNull] TangibleScriptCSharpParser.IfStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="TangibleScriptCSharpParser.whileStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitWhileStmt([NotNull] TangibleScriptCSharpParser.WhileStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>moveStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitMoveStmt([NotNull] TangibleScriptCSharpParser.MoveStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>turnStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTurnStmt([NotNull] TangibleScriptCSharpParser.TurnStmtContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>statFrontStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitStatFrontStmt([NotNull] TangibleScriptCSharpParser.StatFrontStmtContext context);
}
