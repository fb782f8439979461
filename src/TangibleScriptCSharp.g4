/*
 * TangibleScript: the language of the levels, in French.
 * Blocks are marked by indentation, as in Python: after each NEWLINE the lexer compares the
 * indentation of the next line with the open blocks and adds INDENT or DEDENT tokens.
 * Regenerate the lexer as the README says; only the serialized ATN of the parser is used.
 */
grammar TangibleScriptCSharp;

tokens { INDENT, DEDENT }

@lexer::members {
	private readonly System.Collections.Generic.Queue<IToken> _pending = new System.Collections.Generic.Queue<IToken>();
	private readonly System.Collections.Generic.Stack<int> _indents = new System.Collections.Generic.Stack<int>();
	private IToken _last;

	/// <summary>
	/// Adds INDENT and DEDENT tokens after each NEWLINE, and at the end of the input closes the
	/// open blocks (with a NEWLINE first if the last line had none).
	/// </summary>
	public override IToken NextToken()
	{
		if (_pending.Count == 0)
		{
			IToken token = base.NextToken();
			if (token.Type == Eof && _indents.Count > 0 && _last != null && _last.Type != NEWLINE)
				_pending.Enqueue(Extra(NEWLINE, token));
			if (token.Type == NEWLINE || token.Type == Eof)
			{
				int indent = token.Type == Eof || _input.La(1) == IntStreamConstants.Eof ? 0 : Indentation(token.Text);
				if (token.Type == NEWLINE)
					_pending.Enqueue(token);
				if (indent > (_indents.Count == 0 ? 0 : _indents.Peek()))
				{
					_indents.Push(indent);
					_pending.Enqueue(Extra(TangibleScriptCSharpParser.INDENT, token));
				}
				while (_indents.Count > 0 && indent < _indents.Peek())
				{
					_indents.Pop();
					_pending.Enqueue(Extra(TangibleScriptCSharpParser.DEDENT, token));
				}
				if (token.Type == Eof)
					_pending.Enqueue(token);
			}
			else
				_pending.Enqueue(token);
		}
		_last = _pending.Dequeue();
		return _last;
	}

	private static int Indentation(string newline)
	{
		int indent = 0;
		for (int i = System.Math.Max(newline.LastIndexOf('\n'), newline.LastIndexOf('\r')) + 1; i < newline.Length; i++)
		{
			if (newline[i] == ' ') indent++;
			else if (newline[i] == '\t') indent += 4 - indent % 4;
			else break;
		}
		return indent;
	}

	private static IToken Extra(int type, IToken at)
	{
		CommonToken token = new CommonToken(type, type == NEWLINE ? "\n" : "");
		token.Line = at.Line;
		token.Column = at.Column;
		return token;
	}
}

/*
 * Parser rules
 */

singleInput
	: NEWLINE
	| simpleStmt
	| compoundStmt NEWLINE
	;

fileInput
	: ( NEWLINE | stmt )* ( endOfFileSimpleStmt | endOfFile )
	;

endOfFile
	: EOF
	;

suite
	: simpleStmt
	| NEWLINE INDENT stmt+ DEDENT
	;

test
	: orTest
	;

orTest
	: andTest ( OR andTest )*
	;

andTest
	: notTest ( AND notTest )*
	;

notTest
	: NOT notTest
	| comparison
	;

comparison
	: expr ( compOp expr )*
	;

compOp
	: LESS_THAN
	| GREATER_THAN
	| EQUALS
	| GREATER_EQUAL
	| LESS_EQUAL
	| NOT_EQUALS
	;

expr
	: term ( exprOp term )*
	;

exprOp
	: PLUS
	| MINUS
	;

term
	: factor ( termOp factor )*
	;

termOp
	: STAR
	| DIV
	| MOD
	;

factor
	: exprOp factor
	| atom
	;

atom
	: parenTest
	| nameAtom
	| integerAtom
	| booleanAtom
	| objectAtom
	;

parenTest
	: OPEN_PAREN test CLOSE_PAREN
	;

nameAtom
	: NAME
	;

objectAtom
	: OBJECT integerAtom
	;

integerAtom
	: INTEGER
	| statFrontStmt
	| VIDE
	;

booleanAtom
	: TRUE
	| FALSE
	;

simpleStmt
	: basicStmt NEWLINE
	;

endOfFileSimpleStmt
	: basicStmt endOfFile
	;

basicStmt
	: assignStmt
	| moveStmt
	| turnStmt
	| statFrontStmt
	;

compoundStmt
	: ifStmt
	| whileStmt
	| forStmt
	;

stmt
	: simpleStmt
	| compoundStmt
	;

assignStmt
	: NAME ASSIGN test
	;

lateralDirection
	: LEFT
	| RIGHT
	;

medialDirection
	: FORWARD
	| BACKWARD
	;

forStmt
	: FOR NAME FROM expr TO expr COLON suite
	;

ifStmt
	: IF test COLON suite ( ELSE IF test COLON suite )* ( ELSE COLON suite )?
	;

whileStmt
	: WHILE test COLON suite
	;

moveStmt
	: MOVE atom ( BY expr CELLS )? medialDirection
	;

turnStmt
	: TURN atom ( BY expr DEGREES )? lateralDirection
	;

statFrontStmt
	: STATFRONT objectAtom
	;

/*
 * Lexer rules, in the order of the token types
 */

BACKWARD : 'vers l\'arrière' ;
BY : 'de' ;
CELLS : 'cases' ;
DEGREES : 'degr' [eé] 's' ;
ELSE : 'sinon' ;
FOR : 'pour' ;
FORWARD : 'vers l\'avant' ;
FROM : 'allant de' ;
IF : 'si' ;
LEFT : 'vers' [ \t]+ 'la' [ \t]+ 'gauche' ;
MOVE : 'déplacer' ;
OBJECT : 'objet numéro' ;
RIGHT : 'vers' [ \t]+ 'la' [ \t]+ 'droite' ;
TO : 'à' ;
TURN : 'tourner' ;
WHILE : 'tant que' ;
TRUE : 'vrai' ;
FALSE : 'faux' ;
STATFRONT : 'devant' ;

/* A line break with the blank and comment lines after it, and the next line's indentation. */
NEWLINE : ( ( '\r'? '\n' | '\r' ) [ \t]* ( '#' ~[\r\n]* )? )+ ;

OR : [oO] [uU] ;
AND : [eE] [tT] ;
EQUALS : '=' [ \t]* '=' ;
NOT_EQUALS : '!' [ \t]* '=' ;
NOT : [nN] [oO] [nN] ;
NAME : [a-zA-Z_\u00C0-\u00FF] [a-zA-Z_0-9\u00C0-\u00FF]* ;
INTEGER : [1-9] [0-9]* ;
VIDE : '0' ;
STAR : '*' ;
OPEN_PAREN : '(' ;
CLOSE_PAREN : ')' ;
COLON : ':' ;
ASSIGN : '=' ;
PLUS : '+' ;
MINUS : '-' ;
DIV : '/' ;
MOD : '%' ;
LESS_THAN : '<' ;
LESS_EQUAL : '<=' ;
GREATER_THAN : '>' ;
GREATER_EQUAL : '>=' ;

TO_SKIP : ( [ \t]+ | '#' ~[\r\n]* | '\\' '\r'? '\n' ) -> skip ;
UNKNOWN_CHAR : . ;
