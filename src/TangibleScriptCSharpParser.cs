#pragma warning disable 0162
#pragma warning disable 0219

using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using DFA = Antlr4.Runtime.Dfa.DFA;
using System.Text;

using Antlr4.Runtime.Tree;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.5.3")]
[System.CLSCompliant(false)]
public class TangibleScriptCSharpParser : Parser {
	public class SingleInputContext : ParserRuleContext {
		public ITerminalNode NEWLINE() { return GetToken(TangibleScriptCSharpParser.NEWLINE, 0); }
		public SimpleStmtContext simpleStmt() {
			return GetRuleContext<SimpleStmtContext>(0);
		}
		public CompoundStmtContext compoundStmt() {
			return GetRuleContext<CompoundStmtContext>(0);
		}
		public SingleInputContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_singleInput; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterSingleInput(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitSingleInput(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSingleInput(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class FileInputContext : ParserRuleContext {
		public EndOfFileSimpleStmtContext endOfFileSimpleStmt() {
			return GetRuleContext<EndOfFileSimpleStmtContext>(0);
		}
		public EndOfFileContext endOfFile() {
			return GetRuleContext<EndOfFileContext>(0);
		}
		public ITerminalNode[] NEWLINE() { return GetTokens(TangibleScriptCSharpParser.NEWLINE); }
		public ITerminalNode NEWLINE(int i) {
			return GetToken(TangibleScriptCSharpParser.NEWLINE, i);
		}
		public StmtContext[] stmt() {
			return GetRuleContexts<StmtContext>();
		}
		public StmtContext stmt(int i) {
			return GetRuleContext<StmtContext>(i);
		}
		public FileInputContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_fileInput; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterFileInput(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitFileInput(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFileInput(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class EndOfFileContext : ParserRuleContext {
		public ITerminalNode Eof() { return GetToken(TangibleScriptCSharpParser.Eof, 0); }
		public EndOfFileContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_endOfFile; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterEndOfFile(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitEndOfFile(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitEndOfFile(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class SuiteContext : ParserRuleContext {
		public SimpleStmtContext simpleStmt() {
			return GetRuleContext<SimpleStmtContext>(0);
		}
		public ITerminalNode NEWLINE() { return GetToken(TangibleScriptCSharpParser.NEWLINE, 0); }
		public ITerminalNode INDENT() { return GetToken(TangibleScriptCSharpParser.INDENT, 0); }
		public ITerminalNode DEDENT() { return GetToken(TangibleScriptCSharpParser.DEDENT, 0); }
		public StmtContext[] stmt() {
			return GetRuleContexts<StmtContext>();
		}
		public StmtContext stmt(int i) {
			return GetRuleContext<StmtContext>(i);
		}
		public SuiteContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_suite; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterSuite(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitSuite(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSuite(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class TestContext : ParserRuleContext {
		public OrTestContext orTest() {
			return GetRuleContext<OrTestContext>(0);
		}
		public TestContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_test; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterTest(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitTest(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTest(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class OrTestContext : ParserRuleContext {
		public AndTestContext[] andTest() {
			return GetRuleContexts<AndTestContext>();
		}
		public AndTestContext andTest(int i) {
			return GetRuleContext<AndTestContext>(i);
		}
		public ITerminalNode[] OR() { return GetTokens(TangibleScriptCSharpParser.OR); }
		public ITerminalNode OR(int i) {
			return GetToken(TangibleScriptCSharpParser.OR, i);
		}
		public OrTestContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_orTest; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterOrTest(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitOrTest(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitOrTest(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class AndTestContext : ParserRuleContext {
		public NotTestContext[] notTest() {
			return GetRuleContexts<NotTestContext>();
		}
		public NotTestContext notTest(int i) {
			return GetRuleContext<NotTestContext>(i);
		}
		public ITerminalNode[] AND() { return GetTokens(TangibleScriptCSharpParser.AND); }
		public ITerminalNode AND(int i) {
			return GetToken(TangibleScriptCSharpParser.AND, i);
		}
		public AndTestContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_andTest; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterAndTest(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitAndTest(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAndTest(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class NotTestContext : ParserRuleContext {
		public ITerminalNode NOT() { return GetToken(TangibleScriptCSharpParser.NOT, 0); }
		public NotTestContext notTest() {
			return GetRuleContext<NotTestContext>(0);
		}
		public ComparisonContext comparison() {
			return GetRuleContext<ComparisonContext>(0);
		}
		public NotTestContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_notTest; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterNotTest(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitNotTest(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNotTest(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class ComparisonContext : ParserRuleContext {
		public ExprContext[] expr() {
			return GetRuleContexts<ExprContext>();
		}
		public ExprContext expr(int i) {
			return GetRuleContext<ExprContext>(i);
		}
		public CompOpContext[] compOp() {
			return GetRuleContexts<CompOpContext>();
		}
		public CompOpContext compOp(int i) {
			return GetRuleContext<CompOpContext>(i);
		}
		public ComparisonContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_comparison; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterComparison(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitComparison(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitComparison(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class CompOpContext : ParserRuleContext {
		public ITerminalNode LESS_THAN() { return GetToken(TangibleScriptCSharpParser.LESS_THAN, 0); }
		public ITerminalNode LESS_EQUAL() { return GetToken(TangibleScriptCSharpParser.LESS_EQUAL, 0); }
		public ITerminalNode GREATER_THAN() { return GetToken(TangibleScriptCSharpParser.GREATER_THAN, 0); }
		public ITerminalNode GREATER_EQUAL() { return GetToken(TangibleScriptCSharpParser.GREATER_EQUAL, 0); }
		public ITerminalNode EQUALS() { return GetToken(TangibleScriptCSharpParser.EQUALS, 0); }
		public ITerminalNode NOT_EQUALS() { return GetToken(TangibleScriptCSharpParser.NOT_EQUALS, 0); }
		public CompOpContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_compOp; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterCompOp(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitCompOp(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitCompOp(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class ExprContext : ParserRuleContext {
		public TermContext[] term() {
			return GetRuleContexts<TermContext>();
		}
		public TermContext term(int i) {
			return GetRuleContext<TermContext>(i);
		}
		public ExprOpContext[] exprOp() {
			return GetRuleContexts<ExprOpContext>();
		}
		public ExprOpContext exprOp(int i) {
			return GetRuleContext<ExprOpContext>(i);
		}
		public ExprContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_expr; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class ExprOpContext : ParserRuleContext {
		public ITerminalNode PLUS() { return GetToken(TangibleScriptCSharpParser.PLUS, 0); }
		public ITerminalNode MINUS() { return GetToken(TangibleScriptCSharpParser.MINUS, 0); }
		public ExprOpContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_exprOp; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterExprOp(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitExprOp(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitExprOp(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class TermContext : ParserRuleContext {
		public FactorContext[] factor() {
			return GetRuleContexts<FactorContext>();
		}
		public FactorContext factor(int i) {
			return GetRuleContext<FactorContext>(i);
		}
		public TermOpContext[] termOp() {
			return GetRuleContexts<TermOpContext>();
		}
		public TermOpContext termOp(int i) {
			return GetRuleContext<TermOpContext>(i);
		}
		public TermContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_term; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterTerm(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitTerm(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTerm(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class TermOpContext : ParserRuleContext {
		public ITerminalNode STAR() { return GetToken(TangibleScriptCSharpParser.STAR, 0); }
		public ITerminalNode DIV() { return GetToken(TangibleScriptCSharpParser.DIV, 0); }
		public ITerminalNode MOD() { return GetToken(TangibleScriptCSharpParser.MOD, 0); }
		public TermOpContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_termOp; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterTermOp(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitTermOp(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTermOp(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class FactorContext : ParserRuleContext {
		public ExprOpContext exprOp() {
			return GetRuleContext<ExprOpContext>(0);
		}
		public FactorContext factor() {
			return GetRuleContext<FactorContext>(0);
		}
		public AtomContext atom() {
			return GetRuleContext<AtomContext>(0);
		}
		public FactorContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_factor; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterFactor(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitFactor(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFactor(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class AtomContext : ParserRuleContext {
		public ParenTestContext parenTest() {
			return GetRuleContext<ParenTestContext>(0);
		}
		public NameAtomContext nameAtom() {
			return GetRuleContext<NameAtomContext>(0);
		}
		public IntegerAtomContext integerAtom() {
			return GetRuleContext<IntegerAtomContext>(0);
		}
		public BooleanAtomContext booleanAtom() {
			return GetRuleContext<BooleanAtomContext>(0);
		}
		public ObjectAtomContext objectAtom() {
			return GetRuleContext<ObjectAtomContext>(0);
		}
		public AtomContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_atom; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterAtom(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitAtom(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAtom(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class ParenTestContext : ParserRuleContext {
		public ITerminalNode OPEN_PAREN() { return GetToken(TangibleScriptCSharpParser.OPEN_PAREN, 0); }
		public TestContext test() {
			return GetRuleContext<TestContext>(0);
		}
		public ITerminalNode CLOSE_PAREN() { return GetToken(TangibleScriptCSharpParser.CLOSE_PAREN, 0); }
		public ParenTestContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_parenTest; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterParenTest(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitParenTest(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitParenTest(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class NameAtomContext : ParserRuleContext {
		public ITerminalNode NAME() { return GetToken(TangibleScriptCSharpParser.NAME, 0); }
		public NameAtomContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_nameAtom; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterNameAtom(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitNameAtom(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNameAtom(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class ObjectAtomContext : ParserRuleContext {
		public ITerminalNode OBJECT() { return GetToken(TangibleScriptCSharpParser.OBJECT, 0); }
		public IntegerAtomContext integerAtom() {
			return GetRuleContext<IntegerAtomContext>(0);
		}
		public ObjectAtomContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_objectAtom; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterObjectAtom(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitObjectAtom(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitObjectAtom(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class IntegerAtomContext : ParserRuleContext {
		public ITerminalNode INTEGER() { return GetToken(TangibleScriptCSharpParser.INTEGER, 0); }
		public StatFrontStmtContext statFrontStmt() {
			return GetRuleContext<StatFrontStmtContext>(0);
		}
		public ITerminalNode VIDE() { return GetToken(TangibleScriptCSharpParser.VIDE, 0); }
		public IntegerAtomContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_integerAtom; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterIntegerAtom(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitIntegerAtom(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitIntegerAtom(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class BooleanAtomContext : ParserRuleContext {
		public ITerminalNode TRUE() { return GetToken(TangibleScriptCSharpParser.TRUE, 0); }
		public ITerminalNode FALSE() { return GetToken(TangibleScriptCSharpParser.FALSE, 0); }
		public BooleanAtomContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_booleanAtom; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterBooleanAtom(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitBooleanAtom(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBooleanAtom(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class SimpleStmtContext : ParserRuleContext {
		public BasicStmtContext basicStmt() {
			return GetRuleContext<BasicStmtContext>(0);
		}
		public ITerminalNode NEWLINE() { return GetToken(TangibleScriptCSharpParser.NEWLINE, 0); }
		public SimpleStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_simpleStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterSimpleStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitSimpleStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSimpleStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class EndOfFileSimpleStmtContext : ParserRuleContext {
		public BasicStmtContext basicStmt() {
			return GetRuleContext<BasicStmtContext>(0);
		}
		public EndOfFileContext endOfFile() {
			return GetRuleContext<EndOfFileContext>(0);
		}
		public EndOfFileSimpleStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_endOfFileSimpleStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterEndOfFileSimpleStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitEndOfFileSimpleStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitEndOfFileSimpleStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class BasicStmtContext : ParserRuleContext {
		public AssignStmtContext assignStmt() {
			return GetRuleContext<AssignStmtContext>(0);
		}
		public MoveStmtContext moveStmt() {
			return GetRuleContext<MoveStmtContext>(0);
		}
		public TurnStmtContext turnStmt() {
			return GetRuleContext<TurnStmtContext>(0);
		}
		public StatFrontStmtContext statFrontStmt() {
			return GetRuleContext<StatFrontStmtContext>(0);
		}
		public BasicStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_basicStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterBasicStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitBasicStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBasicStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class CompoundStmtContext : ParserRuleContext {
		public IfStmtContext ifStmt() {
			return GetRuleContext<IfStmtContext>(0);
		}
		public WhileStmtContext whileStmt() {
			return GetRuleContext<WhileStmtContext>(0);
		}
		public ForStmtContext forStmt() {
			return GetRuleContext<ForStmtContext>(0);
		}
		public CompoundStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_compoundStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterCompoundStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitCompoundStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitCompoundStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class StmtContext : ParserRuleContext {
		public SimpleStmtContext simpleStmt() {
			return GetRuleContext<SimpleStmtContext>(0);
		}
		public CompoundStmtContext compoundStmt() {
			return GetRuleContext<CompoundStmtContext>(0);
		}
		public StmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class AssignStmtContext : ParserRuleContext {
		public ITerminalNode NAME() { return GetToken(TangibleScriptCSharpParser.NAME, 0); }
		public ITerminalNode ASSIGN() { return GetToken(TangibleScriptCSharpParser.ASSIGN, 0); }
		public TestContext test() {
			return GetRuleContext<TestContext>(0);
		}
		public AssignStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_assignStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterAssignStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitAssignStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAssignStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class LateralDirectionContext : ParserRuleContext {
		public ITerminalNode RIGHT() { return GetToken(TangibleScriptCSharpParser.RIGHT, 0); }
		public ITerminalNode LEFT() { return GetToken(TangibleScriptCSharpParser.LEFT, 0); }
		public LateralDirectionContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_lateralDirection; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterLateralDirection(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitLateralDirection(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLateralDirection(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class MedialDirectionContext : ParserRuleContext {
		public ITerminalNode FORWARD() { return GetToken(TangibleScriptCSharpParser.FORWARD, 0); }
		public ITerminalNode BACKWARD() { return GetToken(TangibleScriptCSharpParser.BACKWARD, 0); }
		public MedialDirectionContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_medialDirection; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterMedialDirection(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitMedialDirection(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitMedialDirection(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class ForStmtContext : ParserRuleContext {
		public ITerminalNode FOR() { return GetToken(TangibleScriptCSharpParser.FOR, 0); }
		public ITerminalNode NAME() { return GetToken(TangibleScriptCSharpParser.NAME, 0); }
		public ITerminalNode FROM() { return GetToken(TangibleScriptCSharpParser.FROM, 0); }
		public ExprContext[] expr() {
			return GetRuleContexts<ExprContext>();
		}
		public ExprContext expr(int i) {
			return GetRuleContext<ExprContext>(i);
		}
		public ITerminalNode TO() { return GetToken(TangibleScriptCSharpParser.TO, 0); }
		public ITerminalNode COLON() { return GetToken(TangibleScriptCSharpParser.COLON, 0); }
		public SuiteContext suite() {
			return GetRuleContext<SuiteContext>(0);
		}
		public ForStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_forStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterForStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitForStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitForStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class IfStmtContext : ParserRuleContext {
		public ITerminalNode[] IF() { return GetTokens(TangibleScriptCSharpParser.IF); }
		public ITerminalNode IF(int i) {
			return GetToken(TangibleScriptCSharpParser.IF, i);
		}
		public TestContext[] test() {
			return GetRuleContexts<TestContext>();
		}
		public TestContext test(int i) {
			return GetRuleContext<TestContext>(i);
		}
		public ITerminalNode[] COLON() { return GetTokens(TangibleScriptCSharpParser.COLON); }
		public ITerminalNode COLON(int i) {
			return GetToken(TangibleScriptCSharpParser.COLON, i);
		}
		public SuiteContext[] suite() {
			return GetRuleContexts<SuiteContext>();
		}
		public SuiteContext suite(int i) {
			return GetRuleContext<SuiteContext>(i);
		}
		public ITerminalNode[] ELSE() { return GetTokens(TangibleScriptCSharpParser.ELSE); }
		public ITerminalNode ELSE(int i) {
			return GetToken(TangibleScriptCSharpParser.ELSE, i);
		}
		public IfStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_ifStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterIfStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitIfStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitIfStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class WhileStmtContext : ParserRuleContext {
		public ITerminalNode WHILE() { return GetToken(TangibleScriptCSharpParser.WHILE, 0); }
		public TestContext test() {
			return GetRuleContext<TestContext>(0);
		}
		public ITerminalNode COLON() { return GetToken(TangibleScriptCSharpParser.COLON, 0); }
		public SuiteContext suite() {
			return GetRuleContext<SuiteContext>(0);
		}
		public WhileStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_whileStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterWhileStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitWhileStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitWhileStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class MoveStmtContext : ParserRuleContext {
		public ITerminalNode MOVE() { return GetToken(TangibleScriptCSharpParser.MOVE, 0); }
		public AtomContext atom() {
			return GetRuleContext<AtomContext>(0);
		}
		public MedialDirectionContext medialDirection() {
			return GetRuleContext<MedialDirectionContext>(0);
		}
		public ITerminalNode BY() { return GetToken(TangibleScriptCSharpParser.BY, 0); }
		public ExprContext expr() {
			return GetRuleContext<ExprContext>(0);
		}
		public ITerminalNode CELLS() { return GetToken(TangibleScriptCSharpParser.CELLS, 0); }
		public MoveStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_moveStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterMoveStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitMoveStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitMoveStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class TurnStmtContext : ParserRuleContext {
		public ITerminalNode TURN() { return GetToken(TangibleScriptCSharpParser.TURN, 0); }
		public AtomContext atom() {
			return GetRuleContext<AtomContext>(0);
		}
		public LateralDirectionContext lateralDirection() {
			return GetRuleContext<LateralDirectionContext>(0);
		}
		public ITerminalNode BY() { return GetToken(TangibleScriptCSharpParser.BY, 0); }
		public ExprContext expr() {
			return GetRuleContext<ExprContext>(0);
		}
		public ITerminalNode DEGREES() { return GetToken(TangibleScriptCSharpParser.DEGREES, 0); }
		public TurnStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_turnStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterTurnStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitTurnStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTurnStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class StatFrontStmtContext : ParserRuleContext {
		public ITerminalNode STATFRONT() { return GetToken(TangibleScriptCSharpParser.STATFRONT, 0); }
		public ObjectAtomContext objectAtom() {
			return GetRuleContext<ObjectAtomContext>(0);
		}
		public StatFrontStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_statFrontStmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.EnterStatFrontStmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			ITangibleScriptCSharpListener typedListener = listener as ITangibleScriptCSharpListener;
			if (typedListener != null) typedListener.ExitStatFrontStmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ITangibleScriptCSharpVisitor<TResult> typedVisitor = visitor as ITangibleScriptCSharpVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitStatFrontStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	public const int
		BACKWARD=1, BY=2, CELLS=3, DEGREES=4, ELSE=5, FOR=6, FORWARD=7, FROM=8, 
		IF=9, LEFT=10, MOVE=11, OBJECT=12, RIGHT=13, TO=14, TURN=15, WHILE=16, 
		TRUE=17, FALSE=18, STATFRONT=19, NEWLINE=20, OR=21, AND=22, EQUALS=23, 
		NOT_EQUALS=24, NOT=25, NAME=26, INTEGER=27, VIDE=28, STAR=29, OPEN_PAREN=30, 
		CLOSE_PAREN=31, COLON=32, ASSIGN=33, PLUS=34, MINUS=35, DIV=36, MOD=37, 
		LESS_THAN=38, LESS_EQUAL=39, GREATER_THAN=40, GREATER_EQUAL=41, TO_SKIP=42, 
		UNKNOWN_CHAR=43, INDENT=44, DEDENT=45;
	public const int
		RULE_singleInput = 0, RULE_fileInput = 1, RULE_endOfFile = 2, RULE_suite = 3, 
		RULE_test = 4, RULE_orTest = 5, RULE_andTest = 6, RULE_notTest = 7, RULE_comparison = 8, 
		RULE_compOp = 9, RULE_expr = 10, RULE_exprOp = 11, RULE_term = 12, RULE_termOp = 13, 
		RULE_factor = 14, RULE_atom = 15, RULE_parenTest = 16, RULE_nameAtom = 17, 
		RULE_objectAtom = 18, RULE_integerAtom = 19, RULE_booleanAtom = 20, RULE_simpleStmt = 21, 
		RULE_endOfFileSimpleStmt = 22, RULE_basicStmt = 23, RULE_compoundStmt = 24, 
		RULE_stmt = 25, RULE_assignStmt = 26, RULE_lateralDirection = 27, RULE_medialDirection = 28, 
		RULE_forStmt = 29, RULE_ifStmt = 30, RULE_whileStmt = 31, RULE_moveStmt = 32, 
		RULE_turnStmt = 33, RULE_statFrontStmt = 34;
	public static readonly string[] ruleNames = {
		"singleInput", "fileInput", "endOfFile", "suite", "test", "orTest", "andTest", 
		"notTest", "comparison", "compOp", "expr", "exprOp", "term", "termOp", 
		"factor", "atom", "parenTest", "nameAtom", "objectAtom", "integerAtom", 
		"booleanAtom", "simpleStmt", "endOfFileSimpleStmt", "basicStmt", "compoundStmt", 
		"stmt", "assignStmt", "lateralDirection", "medialDirection", "forStmt", 
		"ifStmt", "whileStmt", "moveStmt", "turnStmt", "statFrontStmt"
	};

	private static readonly string[] _LiteralNames = {
		null, "'vers l'arrière'", "'de'", "'cases'", null, "'sinon'", "'pour'", 
		"'vers l'avant'", "'allant de'", "'si'", null, "'déplacer'", "'objet numéro'", 
		null, "'à'", "'tourner'", "'tant que'", "'vrai'", "'faux'", "'devant'", 
		null, null, null, null, null, null, null, null, "'0'", "'*'", "'('", 
		"')'", "':'", "'='", "'+'", "'-'", "'/'", "'%'", "'<'", "'<='", "'>'", 
		"'>='"
	};
	private static readonly string[] _SymbolicNames = {
		null, "BACKWARD", "BY", "CELLS", "DEGREES", "ELSE", "FOR", "FORWARD", 
		"FROM", "IF", "LEFT", "MOVE", "OBJECT", "RIGHT", "TO", "TURN", "WHILE", 
		"TRUE", "FALSE", "STATFRONT", "NEWLINE", "OR", "AND", "EQUALS", "NOT_EQUALS", 
		"NOT", "NAME", "INTEGER", "VIDE", "STAR", "OPEN_PAREN", "CLOSE_PAREN", 
		"COLON", "ASSIGN", "PLUS", "MINUS", "DIV", "MOD", "LESS_THAN", "LESS_EQUAL", 
		"GREATER_THAN", "GREATER_EQUAL", "TO_SKIP", "UNKNOWN_CHAR", "INDENT", 
		"DEDENT"
	};
	public static readonly IVocabulary DefaultVocabulary = new Vocabulary(_LiteralNames, _SymbolicNames);

	private static string _serializedATN = _serializeATN();
	public static readonly ATN _ATN =
		new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());

	[NotNull]
	public override IVocabulary Vocabulary {
		get {
			return DefaultVocabulary;
		}
	}

	public override string GrammarFileName { get { return "TangibleScriptCSharp.g4"; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string SerializedAtn { get { return _serializedATN; } }

	[System.Obsolete("Use Vocabulary instead.")]
	public override string[] TokenNames { get { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, _SymbolicNames.Length), DefaultVocabulary.GetDisplayName)); } }

	public ITokenStream TokenStream { get { return _input; } }

	public TangibleScriptCSharpParser(ITokenStream input)
		: base(input)
	{
		Interpreter = new ParserATNSimulator(this,_ATN);
	}
	[RuleVersion(0)]
	public SingleInputContext singleInput() {
		SingleInputContext _localctx = new SingleInputContext(Context, State);
		EnterRule(_localctx, 0, RULE_singleInput);
		try {
			State = 75;
			switch (TokenStream.La(1) ) {
			case NEWLINE:
				EnterOuterAlt(_localctx, 1);
				{
				State = 70;
				Match(NEWLINE);
				}
				break;
			case MOVE:
			case TURN:
			case STATFRONT:
			case NAME:
				EnterOuterAlt(_localctx, 2);
				{
				State = 71;
				simpleStmt();
				}
				break;
			case FOR:
			case IF:
			case WHILE:
				EnterOuterAlt(_localctx, 3);
				{
				State = 72;
				compoundStmt();
				State = 73;
				Match(NEWLINE);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public FileInputContext fileInput() {
		FileInputContext _localctx = new FileInputContext(Context, State);
		EnterRule(_localctx, 2, RULE_fileInput);
		int _la;
		try {
			int _alt;
			EnterOuterAlt(_localctx, 1);
			{
			State = 81;
			ErrorHandler.Sync(this);
			_alt = Interpreter.AdaptivePredict(TokenStream,2,Context);
			while (_alt != 2 && _alt != global::Antlr4.Runtime.Atn.ATN.InvalidAltNumber) {
				if ( _alt==1 ) {
					{
					State = 79;
					switch (TokenStream.La(1) ) {
					case NEWLINE:
						{
						State = 77;
						Match(NEWLINE);
						}
						break;
					case FOR:
					case IF:
					case MOVE:
					case TURN:
					case WHILE:
					case STATFRONT:
					case NAME:
						{
						State = 78;
						stmt();
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					} 
				}
				State = 83;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream,2,Context);
			}
			State = 86;
			_la = TokenStream.La(1);
			switch (_la) {
			case MOVE:
			case TURN:
			case STATFRONT:
			case NAME:
				{
				State = 84;
				endOfFileSimpleStmt();
				}
				break;
			case Eof:
				{
				State = 85;
				endOfFile();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public EndOfFileContext endOfFile() {
		EndOfFileContext _localctx = new EndOfFileContext(Context, State);
		EnterRule(_localctx, 4, RULE_endOfFile);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 88;
			Match(Eof);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public SuiteContext suite() {
		SuiteContext _localctx = new SuiteContext(Context, State);
		EnterRule(_localctx, 6, RULE_suite);
		int _la;
		try {
			State = 100;
			switch (TokenStream.La(1) ) {
			case MOVE:
			case TURN:
			case STATFRONT:
			case NAME:
				EnterOuterAlt(_localctx, 1);
				{
				State = 90;
				simpleStmt();
				}
				break;
			case NEWLINE:
				EnterOuterAlt(_localctx, 2);
				{
				State = 91;
				Match(NEWLINE);
				State = 92;
				Match(INDENT);
				State = 94;
				ErrorHandler.Sync(this);
				_la = TokenStream.La(1);
				do {
					{
					{
					State = 93;
					stmt();
					}
					}
					State = 96;
					ErrorHandler.Sync(this);
					_la = TokenStream.La(1);
				} while ( (((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << FOR) | (1L << IF) | (1L << MOVE) | (1L << TURN) | (1L << WHILE) | (1L << STATFRONT) | (1L << NAME))) != 0) );
				State = 98;
				Match(DEDENT);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public TestContext test() {
		TestContext _localctx = new TestContext(Context, State);
		EnterRule(_localctx, 8, RULE_test);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 102;
			orTest();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public OrTestContext orTest() {
		OrTestContext _localctx = new OrTestContext(Context, State);
		EnterRule(_localctx, 10, RULE_orTest);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 104;
			andTest();
			State = 109;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			while (_la==OR) {
				{
				{
				State = 105;
				Match(OR);
				State = 106;
				andTest();
				}
				}
				State = 111;
				ErrorHandler.Sync(this);
				_la = TokenStream.La(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public AndTestContext andTest() {
		AndTestContext _localctx = new AndTestContext(Context, State);
		EnterRule(_localctx, 12, RULE_andTest);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 112;
			notTest();
			State = 117;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			while (_la==AND) {
				{
				{
				State = 113;
				Match(AND);
				State = 114;
				notTest();
				}
				}
				State = 119;
				ErrorHandler.Sync(this);
				_la = TokenStream.La(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public NotTestContext notTest() {
		NotTestContext _localctx = new NotTestContext(Context, State);
		EnterRule(_localctx, 14, RULE_notTest);
		try {
			State = 123;
			switch (TokenStream.La(1) ) {
			case NOT:
				EnterOuterAlt(_localctx, 1);
				{
				State = 120;
				Match(NOT);
				State = 121;
				notTest();
				}
				break;
			case OBJECT:
			case TRUE:
			case FALSE:
			case STATFRONT:
			case NAME:
			case INTEGER:
			case VIDE:
			case OPEN_PAREN:
			case PLUS:
			case MINUS:
				EnterOuterAlt(_localctx, 2);
				{
				State = 122;
				comparison();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ComparisonContext comparison() {
		ComparisonContext _localctx = new ComparisonContext(Context, State);
		EnterRule(_localctx, 16, RULE_comparison);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 125;
			expr();
			State = 131;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			while ((((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << EQUALS) | (1L << NOT_EQUALS) | (1L << LESS_THAN) | (1L << LESS_EQUAL) | (1L << GREATER_THAN) | (1L << GREATER_EQUAL))) != 0)) {
				{
				{
				State = 126;
				compOp();
				State = 127;
				expr();
				}
				}
				State = 133;
				ErrorHandler.Sync(this);
				_la = TokenStream.La(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public CompOpContext compOp() {
		CompOpContext _localctx = new CompOpContext(Context, State);
		EnterRule(_localctx, 18, RULE_compOp);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 134;
			_la = TokenStream.La(1);
			if ( !((((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << EQUALS) | (1L << NOT_EQUALS) | (1L << LESS_THAN) | (1L << LESS_EQUAL) | (1L << GREATER_THAN) | (1L << GREATER_EQUAL))) != 0)) ) {
			ErrorHandler.RecoverInline(this);
			} else {
				Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ExprContext expr() {
		ExprContext _localctx = new ExprContext(Context, State);
		EnterRule(_localctx, 20, RULE_expr);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 136;
			term();
			State = 142;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			while (_la==PLUS || _la==MINUS) {
				{
				{
				State = 137;
				exprOp();
				State = 138;
				term();
				}
				}
				State = 144;
				ErrorHandler.Sync(this);
				_la = TokenStream.La(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ExprOpContext exprOp() {
		ExprOpContext _localctx = new ExprOpContext(Context, State);
		EnterRule(_localctx, 22, RULE_exprOp);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 145;
			_la = TokenStream.La(1);
			if ( !(_la==PLUS || _la==MINUS) ) {
			ErrorHandler.RecoverInline(this);
			} else {
				Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public TermContext term() {
		TermContext _localctx = new TermContext(Context, State);
		EnterRule(_localctx, 24, RULE_term);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 147;
			factor();
			State = 153;
			ErrorHandler.Sync(this);
			_la = TokenStream.La(1);
			while ((((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << STAR) | (1L << DIV) | (1L << MOD))) != 0)) {
				{
				{
				State = 148;
				termOp();
				State = 149;
				factor();
				}
				}
				State = 155;
				ErrorHandler.Sync(this);
				_la = TokenStream.La(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public TermOpContext termOp() {
		TermOpContext _localctx = new TermOpContext(Context, State);
		EnterRule(_localctx, 26, RULE_termOp);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 156;
			_la = TokenStream.La(1);
			if ( !((((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << STAR) | (1L << DIV) | (1L << MOD))) != 0)) ) {
			ErrorHandler.RecoverInline(this);
			} else {
				Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public FactorContext factor() {
		FactorContext _localctx = new FactorContext(Context, State);
		EnterRule(_localctx, 28, RULE_factor);
		try {
			State = 162;
			switch (TokenStream.La(1) ) {
			case OBJECT:
			case TRUE:
			case FALSE:
			case STATFRONT:
			case NAME:
			case INTEGER:
			case VIDE:
			case OPEN_PAREN:
				EnterOuterAlt(_localctx, 2);
				{
				State = 161;
				atom();
				}
				break;
			case MINUS:
			case PLUS:
				EnterOuterAlt(_localctx, 1);
				{
				State = 158;
				exprOp();
				State = 159;
				factor();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public AtomContext atom() {
		AtomContext _localctx = new AtomContext(Context, State);
		EnterRule(_localctx, 30, RULE_atom);
		try {
			State = 169;
			switch (TokenStream.La(1) ) {
			case OPEN_PAREN:
				EnterOuterAlt(_localctx, 1);
				{
				State = 164;
				parenTest();
				}
				break;
			case NAME:
				EnterOuterAlt(_localctx, 2);
				{
				State = 165;
				nameAtom();
				}
				break;
			case INTEGER:
			case VIDE:
			case STATFRONT:
				EnterOuterAlt(_localctx, 3);
				{
				State = 166;
				integerAtom();
				}
				break;
			case TRUE:
			case FALSE:
				EnterOuterAlt(_localctx, 4);
				{
				State = 167;
				booleanAtom();
				}
				break;
			case OBJECT:
				EnterOuterAlt(_localctx, 5);
				{
				State = 168;
				objectAtom();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ParenTestContext parenTest() {
		ParenTestContext _localctx = new ParenTestContext(Context, State);
		EnterRule(_localctx, 32, RULE_parenTest);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 171;
			Match(OPEN_PAREN);
			State = 172;
			test();
			State = 173;
			Match(CLOSE_PAREN);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public NameAtomContext nameAtom() {
		NameAtomContext _localctx = new NameAtomContext(Context, State);
		EnterRule(_localctx, 34, RULE_nameAtom);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 175;
			Match(NAME);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ObjectAtomContext objectAtom() {
		ObjectAtomContext _localctx = new ObjectAtomContext(Context, State);
		EnterRule(_localctx, 36, RULE_objectAtom);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 177;
			Match(OBJECT);
			State = 178;
			integerAtom();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public IntegerAtomContext integerAtom() {
		IntegerAtomContext _localctx = new IntegerAtomContext(Context, State);
		EnterRule(_localctx, 38, RULE_integerAtom);
		try {
			State = 183;
			switch (TokenStream.La(1) ) {
			case INTEGER:
				EnterOuterAlt(_localctx, 1);
				{
				State = 180;
				Match(INTEGER);
				}
				break;
			case STATFRONT:
				EnterOuterAlt(_localctx, 2);
				{
				State = 181;
				statFrontStmt();
				}
				break;
			case VIDE:
				EnterOuterAlt(_localctx, 3);
				{
				State = 182;
				Match(VIDE);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public BooleanAtomContext booleanAtom() {
		BooleanAtomContext _localctx = new BooleanAtomContext(Context, State);
		EnterRule(_localctx, 40, RULE_booleanAtom);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 185;
			_la = TokenStream.La(1);
			if ( !(_la==TRUE || _la==FALSE) ) {
			ErrorHandler.RecoverInline(this);
			} else {
				Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public SimpleStmtContext simpleStmt() {
		SimpleStmtContext _localctx = new SimpleStmtContext(Context, State);
		EnterRule(_localctx, 42, RULE_simpleStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 187;
			basicStmt();
			State = 188;
			Match(NEWLINE);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public EndOfFileSimpleStmtContext endOfFileSimpleStmt() {
		EndOfFileSimpleStmtContext _localctx = new EndOfFileSimpleStmtContext(Context, State);
		EnterRule(_localctx, 44, RULE_endOfFileSimpleStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 190;
			basicStmt();
			State = 191;
			endOfFile();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public BasicStmtContext basicStmt() {
		BasicStmtContext _localctx = new BasicStmtContext(Context, State);
		EnterRule(_localctx, 46, RULE_basicStmt);
		try {
			State = 197;
			switch (TokenStream.La(1) ) {
			case MOVE:
				EnterOuterAlt(_localctx, 2);
				{
				State = 194;
				moveStmt();
				}
				break;
			case TURN:
				EnterOuterAlt(_localctx, 3);
				{
				State = 195;
				turnStmt();
				}
				break;
			case STATFRONT:
				EnterOuterAlt(_localctx, 4);
				{
				State = 196;
				statFrontStmt();
				}
				break;
			case NAME:
				EnterOuterAlt(_localctx, 1);
				{
				State = 193;
				assignStmt();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public CompoundStmtContext compoundStmt() {
		CompoundStmtContext _localctx = new CompoundStmtContext(Context, State);
		EnterRule(_localctx, 48, RULE_compoundStmt);
		try {
			State = 202;
			switch (TokenStream.La(1) ) {
			case IF:
				EnterOuterAlt(_localctx, 1);
				{
				State = 199;
				ifStmt();
				}
				break;
			case WHILE:
				EnterOuterAlt(_localctx, 2);
				{
				State = 200;
				whileStmt();
				}
				break;
			case FOR:
				EnterOuterAlt(_localctx, 3);
				{
				State = 201;
				forStmt();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public StmtContext stmt() {
		StmtContext _localctx = new StmtContext(Context, State);
		EnterRule(_localctx, 50, RULE_stmt);
		try {
			State = 206;
			switch (TokenStream.La(1) ) {
			case MOVE:
			case TURN:
			case STATFRONT:
			case NAME:
				EnterOuterAlt(_localctx, 1);
				{
				State = 204;
				simpleStmt();
				}
				break;
			case FOR:
			case IF:
			case WHILE:
				EnterOuterAlt(_localctx, 2);
				{
				State = 205;
				compoundStmt();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public AssignStmtContext assignStmt() {
		AssignStmtContext _localctx = new AssignStmtContext(Context, State);
		EnterRule(_localctx, 52, RULE_assignStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 208;
			Match(NAME);
			State = 209;
			Match(ASSIGN);
			State = 210;
			test();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public LateralDirectionContext lateralDirection() {
		LateralDirectionContext _localctx = new LateralDirectionContext(Context, State);
		EnterRule(_localctx, 54, RULE_lateralDirection);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 212;
			_la = TokenStream.La(1);
			if ( !(_la==LEFT || _la==RIGHT) ) {
			ErrorHandler.RecoverInline(this);
			} else {
				Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public MedialDirectionContext medialDirection() {
		MedialDirectionContext _localctx = new MedialDirectionContext(Context, State);
		EnterRule(_localctx, 56, RULE_medialDirection);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 214;
			_la = TokenStream.La(1);
			if ( !(_la==BACKWARD || _la==FORWARD) ) {
			ErrorHandler.RecoverInline(this);
			} else {
				Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public ForStmtContext forStmt() {
		ForStmtContext _localctx = new ForStmtContext(Context, State);
		EnterRule(_localctx, 58, RULE_forStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 216;
			Match(FOR);
			State = 217;
			Match(NAME);
			State = 218;
			Match(FROM);
			State = 219;
			expr();
			State = 220;
			Match(TO);
			State = 221;
			expr();
			State = 222;
			Match(COLON);
			State = 223;
			suite();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public IfStmtContext ifStmt() {
		IfStmtContext _localctx = new IfStmtContext(Context, State);
		EnterRule(_localctx, 60, RULE_ifStmt);
		int _la;
		try {
			int _alt;
			EnterOuterAlt(_localctx, 1);
			{
			State = 225;
			Match(IF);
			State = 226;
			test();
			State = 227;
			Match(COLON);
			State = 228;
			suite();
			State = 237;
			ErrorHandler.Sync(this);
			_alt = Interpreter.AdaptivePredict(TokenStream,18,Context);
			while (_alt != 2 && _alt != global::Antlr4.Runtime.Atn.ATN.InvalidAltNumber) {
				if ( _alt==1 ) {
					{
					{
					State = 229;
					Match(ELSE);
					State = 230;
					Match(IF);
					State = 231;
					test();
					State = 232;
					Match(COLON);
					State = 233;
					suite();
					}
					} 
				}
				State = 239;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream,18,Context);
			}
			State = 243;
			_la = TokenStream.La(1);
			if (_la==ELSE) {
				{
				State = 240;
				Match(ELSE);
				State = 241;
				Match(COLON);
				State = 242;
				suite();
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public WhileStmtContext whileStmt() {
		WhileStmtContext _localctx = new WhileStmtContext(Context, State);
		EnterRule(_localctx, 62, RULE_whileStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 245;
			Match(WHILE);
			State = 246;
			test();
			State = 247;
			Match(COLON);
			State = 248;
			suite();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public MoveStmtContext moveStmt() {
		MoveStmtContext _localctx = new MoveStmtContext(Context, State);
		EnterRule(_localctx, 64, RULE_moveStmt);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 250;
			Match(MOVE);
			State = 251;
			atom();
			State = 256;
			_la = TokenStream.La(1);
			if (_la==BY) {
				{
				State = 252;
				Match(BY);
				State = 253;
				expr();
				State = 254;
				Match(CELLS);
				}
			}

			State = 258;
			medialDirection();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public TurnStmtContext turnStmt() {
		TurnStmtContext _localctx = new TurnStmtContext(Context, State);
		EnterRule(_localctx, 66, RULE_turnStmt);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 260;
			Match(TURN);
			State = 261;
			atom();
			State = 266;
			_la = TokenStream.La(1);
			if (_la==BY) {
				{
				State = 262;
				Match(BY);
				State = 263;
				expr();
				State = 264;
				Match(DEGREES);
				}
			}

			State = 268;
			lateralDirection();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	[RuleVersion(0)]
	public StatFrontStmtContext statFrontStmt() {
		StatFrontStmtContext _localctx = new StatFrontStmtContext(Context, State);
		EnterRule(_localctx, 68, RULE_statFrontStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 270;
			Match(STATFRONT);
			State = 271;
			objectAtom();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	private static string _serializeATN() {
		StringBuilder sb = new StringBuilder();
		sb.Append("\x3\xAF6F\x8320\x479D\xB75C\x4880\x1605\x191C\xAB37\x3/\x114\x4\x2\t\x2"+
		"\x4\x3\t\x3\x4\x4\t\x4\x4\x5\t\x5\x4\x6\t\x6\x4\a\t\a\x4\b\t\b\x4\t\t"+
		"\t\x4\n\t\n\x4\v\t\v\x4\f\t\f\x4\r\t\r\x4\xE\t\xE\x4\xF\t\xF\x4\x10\t"+
		"\x10\x4\x11\t\x11\x4\x12\t\x12\x4\x13\t\x13\x4\x14\t\x14\x4\x15\t\x15"+
		"\x4\x16\t\x16\x4\x17\t\x17\x4\x18\t\x18\x4\x19\t\x19\x4\x1A\t\x1A\x4\x1B"+
		"\t\x1B\x4\x1C\t\x1C\x4\x1D\t\x1D\x4\x1E\t\x1E\x4\x1F\t\x1F\x4 \t \x4!"+
		"\t!\x4\"\t\"\x4#\t#\x4$\t$\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x5\x2N\n\x2\x3"+
		"\x3\x3\x3\a\x3R\n\x3\f\x3\xE\x3U\v\x3\x3\x3\x3\x3\x5\x3Y\n\x3\x3\x4\x3"+
		"\x4\x3\x5\x3\x5\x3\x5\x3\x5\x6\x5\x61\n\x5\r\x5\xE\x5\x62\x3\x5\x3\x5"+
		"\x5\x5g\n\x5\x3\x6\x3\x6\x3\a\x3\a\x3\a\a\an\n\a\f\a\xE\aq\v\a\x3\b\x3"+
		"\b\x3\b\a\bv\n\b\f\b\xE\by\v\b\x3\t\x3\t\x3\t\x5\t~\n\t\x3\n\x3\n\x3\n"+
		"\x3\n\a\n\x84\n\n\f\n\xE\n\x87\v\n\x3\v\x3\v\x3\f\x3\f\x3\f\x3\f\a\f\x8F"+
		"\n\f\f\f\xE\f\x92\v\f\x3\r\x3\r\x3\xE\x3\xE\x3\xE\x3\xE\a\xE\x9A\n\xE"+
		"\f\xE\xE\xE\x9D\v\xE\x3\xF\x3\xF\x3\x10\x3\x10\x3\x10\x3\x10\x5\x10\xA5"+
		"\n\x10\x3\x11\x3\x11\x3\x11\x3\x11\x3\x11\x5\x11\xAC\n\x11\x3\x12\x3\x12"+
		"\x3\x12\x3\x12\x3\x13\x3\x13\x3\x14\x3\x14\x3\x14\x3\x15\x3\x15\x3\x15"+
		"\x5\x15\xBA\n\x15\x3\x16\x3\x16\x3\x17\x3\x17\x3\x17\x3\x18\x3\x18\x3"+
		"\x18\x3\x19\x3\x19\x3\x19\x3\x19\x5\x19\xC8\n\x19\x3\x1A\x3\x1A\x3\x1A"+
		"\x5\x1A\xCD\n\x1A\x3\x1B\x3\x1B\x5\x1B\xD1\n\x1B\x3\x1C\x3\x1C\x3\x1C"+
		"\x3\x1C\x3\x1D\x3\x1D\x3\x1E\x3\x1E\x3\x1F\x3\x1F\x3\x1F\x3\x1F\x3\x1F"+
		"\x3\x1F\x3\x1F\x3\x1F\x3\x1F\x3 \x3 \x3 \x3 \x3 \x3 \x3 \x3 \x3 \x3 \a"+
		" \xEE\n \f \xE \xF1\v \x3 \x3 \x3 \x5 \xF6\n \x3!\x3!\x3!\x3!\x3!\x3\""+
		"\x3\"\x3\"\x3\"\x3\"\x3\"\x5\"\x103\n\"\x3\"\x3\"\x3#\x3#\x3#\x3#\x3#"+
		"\x3#\x5#\x10D\n#\x3#\x3#\x3$\x3$\x3$\x3$\x2\x2\x2%\x2\x2\x4\x2\x6\x2\b"+
		"\x2\n\x2\f\x2\xE\x2\x10\x2\x12\x2\x14\x2\x16\x2\x18\x2\x1A\x2\x1C\x2\x1E"+
		"\x2 \x2\"\x2$\x2&\x2(\x2*\x2,\x2.\x2\x30\x2\x32\x2\x34\x2\x36\x2\x38\x2"+
		":\x2<\x2>\x2@\x2\x42\x2\x44\x2\x46\x2\x2\b\x4\x2\x19\x1A(+\x3\x2$%\x4"+
		"\x2\x1F\x1F&\'\x3\x2\x13\x14\x4\x2\f\f\xF\xF\x4\x2\x3\x3\t\t\x10E\x2M"+
		"\x3\x2\x2\x2\x4S\x3\x2\x2\x2\x6Z\x3\x2\x2\x2\b\x66\x3\x2\x2\x2\nh\x3\x2"+
		"\x2\x2\fj\x3\x2\x2\x2\xEr\x3\x2\x2\x2\x10}\x3\x2\x2\x2\x12\x7F\x3\x2\x2"+
		"\x2\x14\x88\x3\x2\x2\x2\x16\x8A\x3\x2\x2\x2\x18\x93\x3\x2\x2\x2\x1A\x95"+
		"\x3\x2\x2\x2\x1C\x9E\x3\x2\x2\x2\x1E\xA4\x3\x2\x2\x2 \xAB\x3\x2\x2\x2"+
		"\"\xAD\x3\x2\x2\x2$\xB1\x3\x2\x2\x2&\xB3\x3\x2\x2\x2(\xB9\x3\x2\x2\x2"+
		"*\xBB\x3\x2\x2\x2,\xBD\x3\x2\x2\x2.\xC0\x3\x2\x2\x2\x30\xC7\x3\x2\x2\x2"+
		"\x32\xCC\x3\x2\x2\x2\x34\xD0\x3\x2\x2\x2\x36\xD2\x3\x2\x2\x2\x38\xD6\x3"+
		"\x2\x2\x2:\xD8\x3\x2\x2\x2<\xDA\x3\x2\x2\x2>\xE3\x3\x2\x2\x2@\xF7\x3\x2"+
		"\x2\x2\x42\xFC\x3\x2\x2\x2\x44\x106\x3\x2\x2\x2\x46\x110\x3\x2\x2\x2H"+
		"N\a\x16\x2\x2IN\x5,\x17\x2JK\x5\x32\x1A\x2KL\a\x16\x2\x2LN\x3\x2\x2\x2"+
		"MH\x3\x2\x2\x2MI\x3\x2\x2\x2MJ\x3\x2\x2\x2N\x3\x3\x2\x2\x2OR\a\x16\x2"+
		"\x2PR\x5\x34\x1B\x2QO\x3\x2\x2\x2QP\x3\x2\x2\x2RU\x3\x2\x2\x2SQ\x3\x2"+
		"\x2\x2ST\x3\x2\x2\x2TX\x3\x2\x2\x2US\x3\x2\x2\x2VY\x5.\x18\x2WY\x5\x6"+
		"\x4\x2XV\x3\x2\x2\x2XW\x3\x2\x2\x2Y\x5\x3\x2\x2\x2Z[\a\x2\x2\x3[\a\x3"+
		"\x2\x2\x2\\g\x5,\x17\x2]^\a\x16\x2\x2^`\a.\x2\x2_\x61\x5\x34\x1B\x2`_"+
		"\x3\x2\x2\x2\x61\x62\x3\x2\x2\x2\x62`\x3\x2\x2\x2\x62\x63\x3\x2\x2\x2"+
		"\x63\x64\x3\x2\x2\x2\x64\x65\a/\x2\x2\x65g\x3\x2\x2\x2\x66\\\x3\x2\x2"+
		"\x2\x66]\x3\x2\x2\x2g\t\x3\x2\x2\x2hi\x5\f\a\x2i\v\x3\x2\x2\x2jo\x5\xE"+
		"\b\x2kl\a\x17\x2\x2ln\x5\xE\b\x2mk\x3\x2\x2\x2nq\x3\x2\x2\x2om\x3\x2\x2"+
		"\x2op\x3\x2\x2\x2p\r\x3\x2\x2\x2qo\x3\x2\x2\x2rw\x5\x10\t\x2st\a\x18\x2"+
		"\x2tv\x5\x10\t\x2us\x3\x2\x2\x2vy\x3\x2\x2\x2wu\x3\x2\x2\x2wx\x3\x2\x2"+
		"\x2x\xF\x3\x2\x2\x2yw\x3\x2\x2\x2z{\a\x1B\x2\x2{~\x5\x10\t\x2|~\x5\x12"+
		"\n\x2}z\x3\x2\x2\x2}|\x3\x2\x2\x2~\x11\x3\x2\x2\x2\x7F\x85\x5\x16\f\x2"+
		"\x80\x81\x5\x14\v\x2\x81\x82\x5\x16\f\x2\x82\x84\x3\x2\x2\x2\x83\x80\x3"+
		"\x2\x2\x2\x84\x87\x3\x2\x2\x2\x85\x83\x3\x2\x2\x2\x85\x86\x3\x2\x2\x2"+
		"\x86\x13\x3\x2\x2\x2\x87\x85\x3\x2\x2\x2\x88\x89\t\x2\x2\x2\x89\x15\x3"+
		"\x2\x2\x2\x8A\x90\x5\x1A\xE\x2\x8B\x8C\x5\x18\r\x2\x8C\x8D\x5\x1A\xE\x2"+
		"\x8D\x8F\x3\x2\x2\x2\x8E\x8B\x3\x2\x2\x2\x8F\x92\x3\x2\x2\x2\x90\x8E\x3"+
		"\x2\x2\x2\x90\x91\x3\x2\x2\x2\x91\x17\x3\x2\x2\x2\x92\x90\x3\x2\x2\x2"+
		"\x93\x94\t\x3\x2\x2\x94\x19\x3\x2\x2\x2\x95\x9B\x5\x1E\x10\x2\x96\x97"+
		"\x5\x1C\xF\x2\x97\x98\x5\x1E\x10\x2\x98\x9A\x3\x2\x2\x2\x99\x96\x3\x2"+
		"\x2\x2\x9A\x9D\x3\x2\x2\x2\x9B\x99\x3\x2\x2\x2\x9B\x9C\x3\x2\x2\x2\x9C"+
		"\x1B\x3\x2\x2\x2\x9D\x9B\x3\x2\x2\x2\x9E\x9F\t\x4\x2\x2\x9F\x1D\x3\x2"+
		"\x2\x2\xA0\xA1\x5\x18\r\x2\xA1\xA2\x5\x1E\x10\x2\xA2\xA5\x3\x2\x2\x2\xA3"+
		"\xA5\x5 \x11\x2\xA4\xA0\x3\x2\x2\x2\xA4\xA3\x3\x2\x2\x2\xA5\x1F\x3\x2"+
		"\x2\x2\xA6\xAC\x5\"\x12\x2\xA7\xAC\x5$\x13\x2\xA8\xAC\x5(\x15\x2\xA9\xAC"+
		"\x5*\x16\x2\xAA\xAC\x5&\x14\x2\xAB\xA6\x3\x2\x2\x2\xAB\xA7\x3\x2\x2\x2"+
		"\xAB\xA8\x3\x2\x2\x2\xAB\xA9\x3\x2\x2\x2\xAB\xAA\x3\x2\x2\x2\xAC!\x3\x2"+
		"\x2\x2\xAD\xAE\a \x2\x2\xAE\xAF\x5\n\x6\x2\xAF\xB0\a!\x2\x2\xB0#\x3\x2"+
		"\x2\x2\xB1\xB2\a\x1C\x2\x2\xB2%\x3\x2\x2\x2\xB3\xB4\a\xE\x2\x2\xB4\xB5"+
		"\x5(\x15\x2\xB5\'\x3\x2\x2\x2\xB6\xBA\a\x1D\x2\x2\xB7\xBA\x5\x46$\x2\xB8"+
		"\xBA\a\x1E\x2\x2\xB9\xB6\x3\x2\x2\x2\xB9\xB7\x3\x2\x2\x2\xB9\xB8\x3\x2"+
		"\x2\x2\xBA)\x3\x2\x2\x2\xBB\xBC\t\x5\x2\x2\xBC+\x3\x2\x2\x2\xBD\xBE\x5"+
		"\x30\x19\x2\xBE\xBF\a\x16\x2\x2\xBF-\x3\x2\x2\x2\xC0\xC1\x5\x30\x19\x2"+
		"\xC1\xC2\x5\x6\x4\x2\xC2/\x3\x2\x2\x2\xC3\xC8\x5\x36\x1C\x2\xC4\xC8\x5"+
		"\x42\"\x2\xC5\xC8\x5\x44#\x2\xC6\xC8\x5\x46$\x2\xC7\xC3\x3\x2\x2\x2\xC7"+
		"\xC4\x3\x2\x2\x2\xC7\xC5\x3\x2\x2\x2\xC7\xC6\x3\x2\x2\x2\xC8\x31\x3\x2"+
		"\x2\x2\xC9\xCD\x5> \x2\xCA\xCD\x5@!\x2\xCB\xCD\x5<\x1F\x2\xCC\xC9\x3\x2"+
		"\x2\x2\xCC\xCA\x3\x2\x2\x2\xCC\xCB\x3\x2\x2\x2\xCD\x33\x3\x2\x2\x2\xCE"+
		"\xD1\x5,\x17\x2\xCF\xD1\x5\x32\x1A\x2\xD0\xCE\x3\x2\x2\x2\xD0\xCF\x3\x2"+
		"\x2\x2\xD1\x35\x3\x2\x2\x2\xD2\xD3\a\x1C\x2\x2\xD3\xD4\a#\x2\x2\xD4\xD5"+
		"\x5\n\x6\x2\xD5\x37\x3\x2\x2\x2\xD6\xD7\t\x6\x2\x2\xD7\x39\x3\x2\x2\x2"+
		"\xD8\xD9\t\a\x2\x2\xD9;\x3\x2\x2\x2\xDA\xDB\a\b\x2\x2\xDB\xDC\a\x1C\x2"+
		"\x2\xDC\xDD\a\n\x2\x2\xDD\xDE\x5\x16\f\x2\xDE\xDF\a\x10\x2\x2\xDF\xE0"+
		"\x5\x16\f\x2\xE0\xE1\a\"\x2\x2\xE1\xE2\x5\b\x5\x2\xE2=\x3\x2\x2\x2\xE3"+
		"\xE4\a\v\x2\x2\xE4\xE5\x5\n\x6\x2\xE5\xE6\a\"\x2\x2\xE6\xEF\x5\b\x5\x2"+
		"\xE7\xE8\a\a\x2\x2\xE8\xE9\a\v\x2\x2\xE9\xEA\x5\n\x6\x2\xEA\xEB\a\"\x2"+
		"\x2\xEB\xEC\x5\b\x5\x2\xEC\xEE\x3\x2\x2\x2\xED\xE7\x3\x2\x2\x2\xEE\xF1"+
		"\x3\x2\x2\x2\xEF\xED\x3\x2\x2\x2\xEF\xF0\x3\x2\x2\x2\xF0\xF5\x3\x2\x2"+
		"\x2\xF1\xEF\x3\x2\x2\x2\xF2\xF3\a\a\x2\x2\xF3\xF4\a\"\x2\x2\xF4\xF6\x5"+
		"\b\x5\x2\xF5\xF2\x3\x2\x2\x2\xF5\xF6\x3\x2\x2\x2\xF6?\x3\x2\x2\x2\xF7"+
		"\xF8\a\x12\x2\x2\xF8\xF9\x5\n\x6\x2\xF9\xFA\a\"\x2\x2\xFA\xFB\x5\b\x5"+
		"\x2\xFB\x41\x3\x2\x2\x2\xFC\xFD\a\r\x2\x2\xFD\x102\x5 \x11\x2\xFE\xFF"+
		"\a\x4\x2\x2\xFF\x100\x5\x16\f\x2\x100\x101\a\x5\x2\x2\x101\x103\x3\x2"+
		"\x2\x2\x102\xFE\x3\x2\x2\x2\x102\x103\x3\x2\x2\x2\x103\x104\x3\x2\x2\x2"+
		"\x104\x105\x5:\x1E\x2\x105\x43\x3\x2\x2\x2\x106\x107\a\x11\x2\x2\x107"+
		"\x10C\x5 \x11\x2\x108\x109\a\x4\x2\x2\x109\x10A\x5\x16\f\x2\x10A\x10B"+
		"\a\x6\x2\x2\x10B\x10D\x3\x2\x2\x2\x10C\x108\x3\x2\x2\x2\x10C\x10D\x3\x2"+
		"\x2\x2\x10D\x10E\x3\x2\x2\x2\x10E\x10F\x5\x38\x1D\x2\x10F\x45\x3\x2\x2"+
		"\x2\x110\x111\a\x15\x2\x2\x111\x112\x5&\x14\x2\x112G\x3\x2\x2\x2\x18M"+
		"QSX\x62\x66ow}\x85\x90\x9B\xA4\xAB\xB9\xC7\xCC\xD0\xEF\xF5\x102\x10C");
		return sb.ToString();
	}
}
