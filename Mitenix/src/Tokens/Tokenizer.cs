/*
 * Turns script text into tokens in one forward pass. ParseNextToken uses FindToken to skip
 * whitespace and // comments, then picks a scanner by the first character. Each scanner advances
 * _pos and _charnr past what it consumes and builds a token from the current line text, line
 * number and start column. Newlines update _line, _linenr and _charnr so that errors can report a
 * Position. Tokenize calls ParseNextToken until the End token has been produced, which also
 * completes the ListOfToken's range.
 */
using System;

using Mitenix.Error;
using Mitenix.Tokens;
using Pelrobex;

namespace Mitenix.Tokens
{
    internal class Tokenizer
    {
        private string _script;
        /// <summary>
        /// Text of the line being scanned, from its start up to the next '\r' or '\n'; it is
        /// carried in every token and every error position.
        /// </summary>
        private string _line;
        private int _linenr;
        private int _charnr;
        /// <summary>
        /// Set only in the constructor, to 0.
        /// </summary>
        private int _spos;
        private int _pos;
        private bool _finished;

        /// <summary>
        /// Called with _pos on a '/'. A lone '/' is left in place and true is returned, so the
        /// caller treats it as an ordinary character. For "//" the rest of the line is skipped up
        /// to but not including '\n', so FindToken still counts the line. False is returned only
        /// when the comment runs to the end of the script.
        /// </summary>
        private bool OmitComment()
        {
            if(_pos+1>=_script.Length)
                return true;

            char c = _script[_pos+1];

            if(c != '/')
                return true;

            _pos+=2;
            _charnr+=2;

            while(_pos<_script.Length) 
            {
                if(_script[_pos]=='\n')
                    return true;
                _charnr++;
                _pos++;
            }

            return false;
        }

        private bool FindToken()
        {
            while(_pos < _script.Length) 
            {
                char c = _script[_pos];

                if(c=='/') 
                {
                    // False means the script ended inside a comment; on true, c is read again
                    // because _pos now sits on the '/' or on the '\n' that ended the comment.
                    if(!OmitComment())
                        return false;
                    else
                        c = _script[_pos];
                }

                if(!CharInfo.IsSpace(c))
                    return true;

                // A newline loads the text of the following line and resets the column to 1; other
                // whitespace moves the column on by one.
                if(CharInfo.IsNewLine(c))
                {
                    _line = GetLine(_script, _pos+1);
                    _linenr++;
                    _charnr = 1;
                }
                else
                    _charnr++;

                _pos++;
            }

            return false;
        }

        /// <summary>
        /// Returns the text from start up to the next '\r' or '\n', or to the end. For "ab\ncd",
        /// start 0 gives "ab" and start 3 gives "cd", and a start equal to the length gives an
        /// empty string.
        /// </summary>
        private static string GetLine(string s, int start)
        {
            int last;

            for(last=start; last < s.Length; last++) 
            {
                if(s[last]=='\r' || s[last]=='\n')
                    break;
            }

            return s.Substring(start, last-start);
        }

        /// <summary>
        /// Sets _finished, which stops Tokenize once this token has been added.
        /// </summary>
        private Token CreateTokenEndOfScript()
        {
            _finished = true;
            return new Token(TypeOfToken.End, "", 
                             _line, _linenr, _charnr, _pos);
        }

        /// <summary>
        /// The first character is known to be a letter and any following letters and digits are
        /// taken with it, so "ab1+" yields "ab1" and leaves _pos on '+'.
        /// </summary>
        private Token CreateTokenLiteral()
        {
            int start, startchar;

            start = _pos++;
            startchar = _charnr++; 

            while(_pos < _script.Length) 
            {
                if(  !CharInfo.IsLetter(_script[_pos])
                   &&!CharInfo.IsDigit(_script[_pos]))
                {
                    break;
                }
                _pos++;
                _charnr++;
            }

            return new Token(TypeOfToken.Literal, 
                             _script.Substring(start, _pos-start), 
                             _line, _linenr, startchar, start);
        }

        /// <summary>
        /// Reads "..." or $"...". Only the $ form decodes backslash escapes; in the plain form a
        /// backslash is kept as text. The token's text is the decoded content without quotes, while
        /// its position is that of the opening '$' or quote.
        /// </summary>
        private Token CreateTokenStringConstant()
        {
            bool esc, escapes;

            int start = _pos;
            int startchar = _charnr;
            escapes = false;
            if(_script[_pos]=='$')
            {
                _charnr++;
                // '$' must be followed directly by '"', and this check also covers a '$' that is
                // the last character of the script.
                if(++_pos>=_script.Length || _script[_pos]!='"')
                    throw new SyntaxErrorException(
                        new Position(_line, _linenr, _charnr, _pos),
                        TypeOfError.IncorrectEscapeString
                    );
                escapes = true;
            }

            _pos++; _charnr++;
            esc = false;

            string res = "";

            while(_pos<_script.Length)
            {
                if(esc) 
                {
                    switch(_script[_pos]) 
                    {
                        case '\\':
                            res += '\\';
                            break;
                        case '"':
                            res += '"';
                            break;
                        case 'n':
                            // \n produces CR LF, but if the text already ends in CR only LF is
                            // added, so $"a\r\n" gives "a" followed by CR LF instead of CR CR LF.
                            if(res.EndsWith("\r")) 
                                res += '\n';
                            else
                                res += "\r\n";
                            break;
                        case 'r':
                            res += '\r';
                            break;
                        case 't':
                            res += '\t';
                            break;
                        default:
                            throw new SyntaxErrorException(
                                new Position(_line, _linenr, _charnr, _pos),
                                TypeOfError.UnrecognizedEscapeSequence,
                                "\\"+_script[_pos]
                                );
                    }
                    esc = false;
                }
                else
                {
                    // Plain strings have no escapes, so a quote after a backslash still ends the
                    // string.
                    if(_script[_pos]=='\\')
                    {
                        if(escapes) 
                            esc = true;
                        else
                            res += _script[_pos];
                    }
                    else if(_script[_pos]=='\"')
                    { 
                        _pos++; _charnr++;

                        return new Token(TypeOfToken.StringConstant, 
                                        res,
                                        _line, _linenr, startchar, start);
                    }
                    else if(_script[_pos]=='\n') 
                        throw new SyntaxErrorException(
                            new Position(_line, _linenr, _charnr, _pos),
                            TypeOfError.NewLineInConstant
                            );
                    else 
                        res += _script[_pos];
                }
                _pos++; _charnr++;
            }

            // Reaching the end of the script without a closing quote is reported with the same
            // error kind as a newline.
            throw new SyntaxErrorException(
                new Position(_line, _linenr, _charnr, _pos),
                TypeOfError.NewLineInConstant
                );
        }

        /// <summary>
        /// A sign directly followed by a digit or '.' is read as part of a number, so "x-1" gives
        /// Literal "x" and IntegerConstant "-1", while "x - 1" gives Minus. A sign character that
        /// gives neither a number nor Plus or Minus yields null.
        /// </summary>
        private Token CreateTokenStartingWithSign()
        {
            if(_pos+1<_script.Length) 
            {
                if(CharInfo.IsDigit(_script[_pos+1]) || 
                    _script[_pos+1]=='.')
                {
                    return CreateTokenNumberConstant();
                }
            }

            if(_script[_pos]=='-')
                return CreateOneCharToken(TypeOfToken.Minus, _script[_pos]);
            else if(_script[_pos]=='+')
                return CreateOneCharToken(TypeOfToken.Plus, _script[_pos]);

            return null;
        }

        private Token CreateTokenStartingWithDot()
        {
            if(_pos+1<_script.Length && CharInfo.IsDigit(_script[_pos+1]))
                return CreateTokenNumberConstant();

            return CreateOneCharToken(TypeOfToken.Dot, _script[_pos]);
        }

        /// <summary>
        /// Scans digits with at most one '.', starting at a sign, a digit or a '.'. dc counts dots
        /// and starts at 1 for a leading '.', so ".5.1" fails on its second dot. A letter right
        /// after the number, as in "12ab", is an error, while any other character ends the number.
        /// </summary>
        private Token CreateTokenNumberConstant()
        {
            int start = _pos++;
            int startchar = _charnr++;
            char c;
            int dc;

            if(_script[start]=='.')
                dc = 1;
            else
                dc = 0;

            while(_pos<_script.Length) 
            {
                c = _script[_pos];
                if(c=='.') 
                {
                    if((++dc)>1)
                        throw new SyntaxErrorException(
                            new Position(_line, _linenr, _charnr, _pos),
                            TypeOfError.IncorrectValueConstant
                        );
                }
                else if(!CharInfo.IsDigit(c))
                {
                    if(CharInfo.IsLetter(c))
                        throw new SyntaxErrorException(
                            new Position(_line, _linenr, _charnr, _pos),
                            TypeOfError.UnexpectedCharacter,
                            c
                        );
                    break;
                }
                _pos++; _charnr++;
            }

            string v = _script.Substring(start, _pos-start);

            // With no dot the text must fit Int64, so "9223372036854775808", one past
            // long.MaxValue, fails with IncorrectValueConstant; a parse failure is reported at the
            // position where scanning stopped.
            if(dc==0) 
            {
                try
                {
                    long vi = System.Int64.Parse(v);
                    return new TokenInteger(TypeOfToken.IntegerConstant,
                                     v, vi, _line, _linenr, startchar, start);
                }
                catch(Exception)
                {
                    throw new SyntaxErrorException(
                        new Position(_line, _linenr, _charnr, _pos),
                        TypeOfError.IncorrectValueConstant
                    );
                }
            }
            else
            {
                try
                {
                    // The invariant culture keeps '.' as the decimal separator whatever the
                    // current culture, so "-.5" gives -0.5.
                    double vd = System.Double.Parse(v, 
                                                    System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    return new TokenDouble(TypeOfToken.DoubleConstant,
                                     v, vd, _line, _linenr, startchar, start);
                }
                catch(Exception)
                {
                    throw new SyntaxErrorException(
                        new Position(_line, _linenr, _charnr, _pos),
                        TypeOfError.IncorrectValueConstant
                    );
                }
            }
        }

        /// <summary>
        /// Consumes exactly one character and uses it as the token text.
        /// </summary>
        private Token CreateOneCharToken(TypeOfToken t, char c)
        {
            int start = _pos++;
            int startchar = _charnr++;
            return new Token(t, c.ToString(), _line, _linenr, startchar, start);
        }

        internal string Line
        {
            get { return _line; }
        }
        internal int LineNr
        {
            get { return _linenr; }
        }
        internal int CharNr
        {
            get { return _charnr; }
        }
        internal int StartPos
        {
            get { return _spos; }
        }
        internal int Pos
        {
            get { return _pos; }
        }

        internal Tokenizer(string script)
        {
            _script = script;
            _line = GetLine(script, 0);
            _linenr = 1;
            _charnr = 1;
            _pos = 0;
            _spos = 0;
            _finished = false;
        }

        internal Token ParseNextToken()
        {
            if(!FindToken())
                return CreateTokenEndOfScript();

            char c = _script[_pos];

            // Letters are tested before digits and signs, so an identifier never starts with a
            // digit, and a character that matches none of these tests raises UnexpectedCharacter.
            if(CharInfo.IsLetter(c))
                return CreateTokenLiteral();
            else if(c=='\"')
                return CreateTokenStringConstant();
            else if(c=='$')
                return CreateTokenStringConstant();
            else if(c==',')
                return CreateOneCharToken(TypeOfToken.Comma,c);
            else if(c==';')
                return CreateOneCharToken(TypeOfToken.Semicolon,c);
            else if(c=='=')
                return CreateOneCharToken(TypeOfToken.Assign,c);
            else if(c=='(')
                return CreateOneCharToken(TypeOfToken.BracketOpen,c);
            else if(c==')')
                return CreateOneCharToken(TypeOfToken.BracketClose,c);
            else if(CharInfo.IsSign(c))
                return CreateTokenStartingWithSign();
            else if(c=='.')
                return CreateTokenStartingWithDot();
            else if(CharInfo.IsDigit(c))
                return CreateTokenNumberConstant();

            throw new SyntaxErrorException(
                new Position(_line, _linenr, _charnr, _pos),
                TypeOfError.UnexpectedCharacter,
                c
            );
        }

        internal ListOfToken Tokenize()
        {
            ListOfToken l = new ListOfToken();

            // At least one token is always added, so empty text yields a list holding only End.
            do {
                l.Add(ParseNextToken());
            } while(!_finished);

            return l;
        }
    }
}
