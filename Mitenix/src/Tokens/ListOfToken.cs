/*
 * Token sequence with a parse cursor: either the full list built by the Tokenizer or a sub-range
 * that shares the same underlying List. _begin and _end bound the range, _first marks the first
 * token of the command being parsed, _current is the read cursor and _mark is an optional start
 * point for GetTokens. Reading past _end yields a synthetic End token, so every range ends in End.
 * Parsers move Current with NextToken, and the parser driver calls RollbackCommand after a failed
 * match and NextCommand after a success.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Mitenix.Tokens
{
    internal class ListOfToken 
    {
        private List<Token> _tokens;
        private Token _endtoken;

        private bool _IsValid()
        {
            if(_tokens == null)
                return false;
            if(_begin<0) 
                return false;
            if(_begin>=_tokens.Count)
                return false;
            if(_end>=_tokens.Count)
                return false;

            return true;
        }

        private bool _IsTerminated()
        {
            if(!_IsValid()) 
                return false;
            if(_endtoken == null) 
                return false;

            return true;
        }

        private bool _IsInCommand()
        {
            if(!_IsTerminated()) 
                return false;
            if(_first<_begin)
                return false;
            if(_current<_begin)
                return false;

            return true;
        }
                                             
        /// <summary>
        /// All indices stay -1 until the range is set, either by adding the End token or by the
        /// sub-range constructor.
        /// </summary>
        private int _begin = -1;
        private int _end = -1;
        private int _first = -1;
        private int _current = -1;
        private int _mark = -1;

        public ListOfToken()
        {
            _tokens = new List<Token>(100);
        }

        private ListOfToken(ListOfToken t, int begin, int end)
        { 
            // end may be begin-1, which denotes an empty range.
            Debug.Assert(end>=begin-1);

            _tokens = t._tokens;
            _begin = begin;
            _end = end;
            // The synthetic End token stands just after the last real token, or, for an empty
            // range, where the range's first token would start.
            _endtoken = new Token(TypeOfToken.End, "",
                _end < _begin ? t._tokens[_begin].StartPos : t._tokens[_end].EndPos);
            _first = _begin; _current = _begin;
        }

        internal void MarkStart()
        {
            _mark = _current;
        }
        internal void UnMarkStart()
        {
            _mark = -1;
        }
        internal bool IsMarked
        {
            get { return _mark>-1; }
        }
        internal ListOfToken GetTokens()
        {
            Debug.Assert(_mark>=_begin);
            // The range runs from the mark, or from _first if that is later, to the token before
            // the cursor; a mark of 3 with the cursor on 6 gives tokens 3 to 5.
            return new ListOfToken(this, Math.Max(_first, _mark), _current-1);
        }
        
        internal void Add(Token t)
        {
            _tokens.Add(t);
            // The whole list becomes the range only once End is added, and that range includes the
            // End token itself. Until then, First, Current and the cursor methods fail their
            // validity assertions.
            if(t.Type == TypeOfToken.End)
            {
                _begin = 0;
                _end = _tokens.Count-1;
                _endtoken = new Token(TypeOfToken.End, "", t.EndPos);
                _first = _begin;
                _current = _begin;
            }
        }
        internal Token First
        { 
            get 
            { 
                Debug.Assert(_IsInCommand());
                if(_first < _begin)
                    return null;
                if(_first > _end)
                    return _endtoken;
                return _tokens[_first];
            }
        }
        internal Token Current 
        { 
            get 
            { 
                Debug.Assert(_IsInCommand());
                if(_current < _begin)
                    return null;
                if(_current > _end)
                    return _endtoken;
                return _tokens[_current];
            }
        }
        internal Token NextToken() 
        { 
            Debug.Assert(_IsInCommand());

            _current++;
            return Current;
        }
        internal void NextCommand()
        {
            Debug.Assert(_IsInCommand());

            // The next command starts one token past the token Current was on when the matched
            // parser finished.
            _first = _current = _current+1;
        } 

        internal void RollbackCommand()
        {
            Debug.Assert(_IsInCommand());

            _current = _first;
        }
    }
}
