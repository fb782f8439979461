using Antlr4.Runtime.Misc;
using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;
using IToken = Antlr4.Runtime.IToken;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

/// <summary>
/// This class provides an empty implementation of <see cref="ITangibleScriptCSharpListener"/>,
/// which can be extended to create a listener which only needs to handle a subset
/// of the available methods.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.5.3")]
[System.CLSCompliant(false)]
public class TangibleScriptCSharpBaseListener : IParseTreeListener, ITangibleScriptCSharpListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.singleInput"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSingleInput([NotNull] TangibleScriptCSharpParser.SingleInputContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.singleInput"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSingleInput([NotNull] TangibleScriptCSharpParser.SingleInputContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.fileInput"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFileInput([NotNull] TangibleScriptCSharpParser.FileInputContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.fileInput"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFileInput([NotNull] TangibleScriptCSharpParser.FileInputContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.endOfFile"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterEndOfFile([NotNull] TangibleScriptCSharpParser.EndOfFileContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.endOfFile"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitEndOfFile([NotNull] TangibleScriptCSharpParser.EndOfFileContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.suite"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSuite([NotNull] TangibleScriptCSharpParser.SuiteContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.suite"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSuite([NotNull] TangibleScriptCSharpParser.SuiteContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.test"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTest([NotNull] TangibleScriptCSharpParser.TestContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.test"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTest([NotNull] TangibleScriptCSharpParser.TestContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.orTest"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterOrTest([NotNull] TangibleScriptCSharpParser.OrTestContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.orTest"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitOrTest([NotNull] TangibleScriptCSharpParser.OrTestContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.andTest"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAndTest([NotNull] TangibleScriptCSharpParser.AndTestContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.andTest"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAndTest([NotNull] TangibleScriptCSharpParser.AndTestContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.notTest"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNotTest([NotNull] TangibleScriptCSharpParser.NotTestContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.notTest"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNotTest([NotNull] TangibleScriptCSharpParser.NotTestContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.comparison"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterComparison([NotNull] TangibleScriptCSharpParser.ComparisonContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.comparison"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitComparison([NotNull] TangibleScriptCSharpParser.ComparisonContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.compOp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterCompOp([NotNull] TangibleScriptCSharpParser.CompOpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.compOp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitCompOp([NotNull] TangibleScriptCSharpParser.CompOpContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterExpr([NotNull] TangibleScriptCSharpParser.ExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitExpr([NotNull] TangibleScriptCSharpParser.ExprContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.exprOp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterExprOp([NotNull] TangibleScriptCSharpParser.ExprOpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.exprOp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitExprOp([NotNull] TangibleScriptCSharpParser.ExprOpContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.term"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTerm([NotNull] TangibleScriptCSharpParser.TermContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.term"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTerm([NotNull] TangibleScriptCSharpParser.TermContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.termOp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTermOp([NotNull] TangibleScriptCSharpParser.TermOpContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.termOp"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTermOp([NotNull] TangibleScriptCSharpParser.TermOpContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.factor"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFactor([NotNull] TangibleScriptCSharpParser.FactorContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.factor"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFactor([NotNull] TangibleScriptCSharpParser.FactorContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.atom"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAtom([NotNull] TangibleScriptCSharpParser.AtomContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.atom"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAtom([NotNull] TangibleScriptCSharpParser.AtomContext context) { }

	/// <summary>
	/// Enter a parse tree produced by the <c>parenTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterParenTest([NotNull] TangibleScriptCSharpParser.ParenTestContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>parenTest</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitParenTest([NotNull] TangibleScriptCSharpParser.ParenTestContext context) { }

	/// <summary>
	/// Enter a parse tree produced by the <c>nameAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNameAtom([NotNull] TangibleScriptCSharpParser.NameAtomContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>nameAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNameAtom([NotNull] TangibleScriptCSharpParser.NameAtomContext context) { }

	/// <summary>
	/// Enter a parse tree produced by the <c>objectAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterObjectAtom([NotNull] TangibleScriptCSharpParser.ObjectAtomContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>objectAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitObjectAtom([NotNull] TangibleScriptCSharpParser.ObjectAtomContext context) { }

	/// <summary>
	/// Enter a parse tree produced by the <c>integerAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterIntegerAtom([NotNull] TangibleScriptCSharpParser.IntegerAtomContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>integerAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitIntegerAtom([NotNull] TangibleScriptCSharpParser.IntegerAtomContext context) { }

	/// <summary>
	/// Enter a parse tree produced by the <c>booleanAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterBooleanAtom([NotNull] TangibleScriptCSharpParser.BooleanAtomContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>booleanAtom</c>
	/// labeled alternative in <see cref="TangibleScriptCSharpParser.atomNoTrailer"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitBooleanAtom([NotNull] TangibleScriptCSharpParser.BooleanAtomContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.simpleStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSimpleStmt([NotNull] TangibleScriptCSharpParser.SimpleStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.simpleStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSimpleStmt([NotNull] TangibleScriptCSharpParser.SimpleStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.endOfFileSimpleStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterEndOfFileSimpleStmt([NotNull] TangibleScriptCSharpParser.EndOfFileSimpleStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.endOfFileSimpleStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitEndOfFileSimpleStmt([NotNull] TangibleScriptCSharpParser.EndOfFileSimpleStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.basicStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterBasicStmt([NotNull] TangibleScriptCSharpParser.BasicStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.basicStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitBasicStmt([NotNull] TangibleScriptCSharpParser.BasicStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.compoundStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterCompoundStmt([NotNull] TangibleScriptCSharpParser.CompoundStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.compoundStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitCompoundStmt([NotNull] TangibleScriptCSharpParser.CompoundStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.stmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterStmt([NotNull] TangibleScriptCSharpParser.StmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.stmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitStmt([NotNull] TangibleScriptCSharpParser.StmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.assignStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAssignStmt([NotNull] TangibleScriptCSharpParser.AssignStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.assignStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAssignStmt([NotNull] TangibleScriptCSharpParser.AssignStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.lateralDirection"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterLateralDirection([NotNull] TangibleScriptCSharpParser.LateralDirectionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.lateralDirection"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitLateralDirection([NotNull] TangibleScriptCSharpParser.LateralDirectionContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.medialDirection"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterMedialDirection([NotNull] TangibleScriptCSharpParser.MedialDirectionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.medialDirection"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitMedialDirection([NotNull] TangibleScriptCSharpParser.MedialDirectionContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.forStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterForStmt([NotNull] TangibleScriptCSharpParser.ForStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.forStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitForStmt([NotNull] TangibleScriptCSharpParser.ForStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.ifStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterIfStmt([NotNull] TangibleScriptCSharpParser.IfStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.ifStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitIfStmt([NotNull] TangibleScriptCSharpParser.IfStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.whileStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterWhileStmt([NotNull] TangibleScriptCSharpParser.WhileStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.whileStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitWhileStmt([NotNull] TangibleScriptCSharpParser.WhileStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.moveStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterMoveStmt([NotNull] TangibleScriptCSharpParser.MoveStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.moveStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitMoveStmt([NotNull] TangibleScriptCSharpParser.MoveStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.turnStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTurnStmt([NotNull] TangibleScriptCSharpParser.TurnStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.turnStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTurnStmt([NotNull] TangibleScriptCSharpParser.TurnStmtContext context) { }

	/// <summary>
	/// Enter a parse tree produced by <see cref="TangibleScriptCSharpParser.statFrontStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterStatFrontStmt([NotNull] TangibleScriptCSharpParser.StatFrontStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="TangibleScriptCSharpParser.statFrontStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitStatFrontStmt([NotNull] TangibleScriptCSharpParser.StatFrontStmtContext context) { }

	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void EnterEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void ExitEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void VisitTerminal([NotNull] ITerminalNode node) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void VisitErrorNode([NotNull] IErrorNode node) { }
}
