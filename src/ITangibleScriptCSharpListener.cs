// Generated from TangibleScriptCSharp.g4 by ANTLR 4.5.3

// Unreachable code detected
#pragma warning disable 0162
// The variable '...' is assigned but its value is never used
#pragma warning disable 0219
// Missing XML comment for publicly visible type or member '...'
#pragma warning disable 1591
using Antlr4.Runtime.Misc;
using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;
using IToken = Antlr4.Runtime.IToken;

/// <summary>
/// This interface defines a complete listener for a parse tree produced by
/// <see cref="TangibleScriptCSharpParser"/>.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.5.3")]
[System.CLSCompliant(false)]
public interface ITangibleScriptCSharpListener : IParseTreeListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.singleInput"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSingleInput([NotNull] TangibleScriptCSharpParser.SingleInputContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.singleInput"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSingleInput([NotNull] TangibleScriptCSharpParser.SingleInputContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.fileInput"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFileInput([NotNull] TangibleScriptCSharpParser.FileInputContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.fileInput"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFileInput([NotNull] TangibleScriptCSharpParser.FileInputContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.endOfFile"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterEndOfFile([NotNull] TangibleScriptCSharpParser.EndOfFileContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.endOfFile"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitEndOfFile([NotNull] TangibleScriptCSharpParser.EndOfFileContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.suite"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSuite([NotNull] TangibleScriptCSharpParser.SuiteContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.suite"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSuite([NotNull] TangibleScriptCSharpParser.SuiteContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.test"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTest([NotNull] TangibleScriptCSharpParser.TestContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.test"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTest([NotNull] TangibleScriptCSharpParser.TestContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>orTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterOrTest([NotNull] TangibleScriptCSharpParser.OrTestContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>orTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitOrTest([NotNull] TangibleScriptCSharpParser.OrTestContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>andTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAndTest([NotNull] TangibleScriptCSharpParser.AndTestContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>andTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAndTest([NotNull] TangibleScriptCSharpParser.AndTestContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>notTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNotTest([NotNull] TangibleScriptCSharpParser.NotTestContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>notTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNotTest([NotNull] TangibleScriptCSharpParser.NotTestContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>comparaison</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterComparison([NotNull] TangibleScriptCSharpParser.ComparisonContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>comparaison</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.boolExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitComparison([NotNull] TangibleScriptCSharpParser.ComparisonContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.compOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterCompOp([NotNull] TangibleScriptCSharpParser.CompOpContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.compOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitCompOp([NotNull] TangibleScriptCSharpParser.CompOpContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.expr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterExpr([NotNull] TangibleScriptCSharpParser.ExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.expr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitExpr([NotNull] TangibleScriptCSharpParser.ExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.exprOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterExprOp([NotNull] TangibleScriptCSharpParser.ExprOpContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.exprOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitExprOp([NotNull] TangibleScriptCSharpParser.ExprOpContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.term"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTerm([NotNull] TangibleScriptCSharpParser.TermContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.term"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTerm([NotNull] TangibleScriptCSharpParser.TermContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.termOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTermOp([NotNull] TangibleScriptCSharpParser.TermOpContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.termOp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTermOp([NotNull] TangibleScriptCSharpParser.TermOpContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.factor"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFactor([NotNull] TangibleScriptCSharpParser.FactorContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.factor"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFactor([NotNull] TangibleScriptCSharpParser.FactorContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.atom"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAtom([NotNull] TangibleScriptCSharpParser.AtomContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.atom"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAtom([NotNull] TangibleScriptCSharpParser.AtomContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>parenTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.parenTest"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterParenTest([NotNull] TangibleScriptCSharpParser.ParenTestContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>parenTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.parenTest"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitParenTest([NotNull] TangibleScriptCSharpParser.ParenTestContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>nameAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNameAtom([NotNull] TangibleScriptCSharpParser.NameAtomContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>nameAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNameAtom([NotNull] TangibleScriptCSharpParser.NameAtomContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>objectAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterObjectAtom([NotNull] TangibleScriptCSharpParser.ObjectAtomContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>objectAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitObjectAtom([NotNull] TangibleScriptCSharpParser.ObjectAtomContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>integerAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNumber"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterIntegerAtom([NotNull] TangibleScriptCSharpParser.IntegerAtomContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>integerAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNumber"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitIntegerAtom([NotNull] TangibleScriptCSharpParser.IntegerAtomContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>booleanAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomBool"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterBooleanAtom([NotNull] TangibleScriptCSharpParser.BooleanAtomContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>booleanAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomBool"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitBooleanAtom([NotNull] TangibleScriptCSharpParser.BooleanAtomContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.simpleStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSimpleStmt([NotNull] TangibleScriptCSharpParser.SimpleStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.simpleStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSimpleStmt([NotNull] TangibleScriptCSharpParser.SimpleStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>endOfFileSimpleStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.simpleStmtAlt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterEndOfFileSimpleStmt([NotNull] TangibleScriptCSharpParser.EndOfFileSimpleStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>endOfFileSimpleStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.simpleStmtAlt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitEndOfFileSimpleStmt([NotNull] TangibleScriptCSharpParser.EndOfFileSimpleStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.basicStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterBasicStmt([NotNull] TangibleScriptCSharpParser.BasicStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.basicStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitBasicStmt([NotNull] TangibleScriptCSharpParser.BasicStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.compoundStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterCompoundStmt([NotNull] TangibleScriptCSharpParser.CompoundStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.compoundStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitCompoundStmt([NotNull] TangibleScriptCSharpParser.CompoundStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterStmt([NotNull] TangibleScriptCSharpParser.StmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.stmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitStmt([NotNull] TangibleScriptCSharpParser.StmtContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>assignStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.assignStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAssignStmt([NotNull] TangibleScriptCSharpParser.AssignStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>assignStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.assignStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAssignStmt([NotNull] TangibleScriptCSharpParser.AssignStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.lateralDirection"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLateralDirection([NotNull] TangibleScriptCSharpParser.LateralDirectionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.lateralDirection"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLateralDirection([NotNull] TangibleScriptCSharpParser.LateralDirectionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.medialDirection"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterMedialDirection([NotNull] TangibleScriptCSharpParser.MedialDirectionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.medialDirection"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitMedialDirection([NotNull] TangibleScriptCSharpParser.MedialDirectionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.forStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterForStmt([NotNull] TangibleScriptCSharpParser.ForStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.forStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitForStmt([NotNull] TangibleScriptCSharpParser.ForStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.ifStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterIfStmt([NotNull] TangibleScriptCSharpParser.IfStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.ifStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitIfStmt([NotNull] TangibleScriptCSharpParser.IfStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.whileStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterWhileStmt([NotNull] TangibleScriptCSharpParser.WhileStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.whileStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitWhileStmt([NotNull] TangibleScriptCSharpParser.WhileStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>moveStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterMoveStmt([NotNull] TangibleScriptCSharpParser.MoveStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>moveStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitMoveStmt([NotNull] TangibleScriptCSharpParser.MoveStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>turnStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTurnStmt([NotNull] TangibleScriptCSharpParser.TurnStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>turnStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTurnStmt([NotNull] TangibleScriptCSharpParser.TurnStmtContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>statFrontStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterStatFrontStmt([NotNull] TangibleScriptCSharpParser.StatFrontStmtContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>statFrontStmt</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.actionStmt"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitStatFrontStmt([NotNull] TangibleScriptCSharpParser.StatFrontStmtContext context);
}
