/*
 * Extends the default autocomplete controller for a text box that holds contacts separated by ';',
 * some written with an address in angle brackets. A mouse click selects the whole entry under the
 * pointer, including any bracketed address. When the selected contacts change, the previous
 * contacts' strings are swapped for the new ones in the box. Typing asks the model for matches
 * asynchronously, and the results fill the popup list. Written text is wrapped so entries break
 * after a ';', and reading the text back removes the inserted line breaks and moves the caret back
 * to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;


using Shared.Common;
using Ext = Shared.Extension;

using Lib=Shared.Templates.TypeAhead;

using Shared.Templates.TypeAhead;

using System.Text.RegularExpressions;
using System.Windows;

namespace GARTAREL.Controller.Service
{
    /** 
     * Класс отвечает за механизм подстановки при вводе контакта из других источников.
     **/
    public class MocTypeAheadController<TView,TModel>:
        DefaultAutocompleteController<TView,TModel>
        where TView: IAutoCompeteView
        where TModel: Shared.Templates.TypeAhead.IAutoCompeteModel
    {
        /// <summary>
        /// Contacts from before the latest selection change; they are used only to work out which
        /// strings to remove from the edit box.
        /// </summary>
        private ISimpleContact[] oldContactsEx;
        /// <summary>
        /// Matches a line that ends in word@word with an optional closing '&gt;'; the next pattern
        /// matches one that starts that way. setWrappedText uses both to leave line breaks that
        /// fall at an address as they are.
        /// </summary>
        static string sipAddressExpr1 = @"\w+@\w+>?$";
        static string sipAddressExpr2 = @"^<?\w+@\w+>?";
        /// <summary>
        /// Starts empty, so the first selection change has no old contacts to remove.
        /// </summary>
        private ISimpleContact[] ContactsEx = new ISimpleContact[] { };

        public MocTypeAheadController(TView view, TModel model)
            :base(view, model)
        {
            // The preview event runs before the text box handles the click, so setting Handled
            // stops its own caret placement.
            _Edit.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(_Edit_MouseLeftButtonDown);
        }

        /// <summary>
        /// Example: in "ab;cd;ef", a click on 'd' (index 4) gives start 3 and end 5; with no
        /// brackets nearby it selects 3 characters, "cd;", which includes the trailing separator.
        /// </summary>
        void _Edit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //if edit control selection is already not empty, then behavior of control is valid
            if (_Edit.SelectionLength != 0)
                return;

            try
            {
                Point p = e.GetPosition((UIElement)_Edit);
                int i = _Edit.GetCharacterIndexFromPoint(p, true);
                string fullString = _Edit.Text;
                if(fullString.Length==0)
                    return;


                int start = fullString.Substring(0, i).LastIndexOf(";") + 1;
                int end = fullString.IndexOf(";", i);

                // With no ';' after the click, end points at the last character, and the +1 in
                // Select still takes it in.
                if (end == -1)
                    end = fullString.Length - 1;

                string word = fullString.Substring(start, end - start);
              
               //selection is new when position is between '<' and '>' chars, so select '<' char
                if(! word.Contains("<"))
                {
                    string prev = fullString.Substring(0, start);
                    int startAddr = prev.LastIndexOf('<');
                    int endAddr = prev.LastIndexOf('>');
                    if (startAddr > endAddr)
                        start = startAddr;
                }


                // new selection end is the '>' char when it comes before the next '<' char
                if (!fullString.Substring(start, end - start).Contains(">"))
                {
                    string next = fullString.Substring(end);
                    int startAddr = next.IndexOf('<');
                    int endAddr = next.IndexOf('>');
                    
                    // The selection is extended through '>' only when that '>' closes before
                    // another '<' opens.
                    if (endAddr != -1)
                    {
                        if (endAddr < startAddr || startAddr == -1)
                            end += endAddr + 1;
                    }
                }
                _Edit.Select(start, end - start + 1);
            }
            catch (Exception) { }
            _Edit.Focus();
            e.Handled = true;
        }

        protected void MocContactsSelectionChanged(ISimpleContact[] contacts)
        {
            oldContactsEx = ContactsEx;
            ContactsEx = contacts;

            List<string> old  = oldContactsEx.toStringList();
            List<string> current = ContactsEx.toStringList();
            ChangeContacts(old, current);
        }

        protected void ChangeContacts(List<string> removeContacts, List<string> addContacts)
        {
            // Added contacts are locked before the early return below, so they stay locked even
            // when the box is empty.
            lockedContacts.UnionWith(addContacts);

            ClearSelectedText();
            int carret;
            int i;
            List<string> strings=splitEditboxContacts(';', out carret, out i);
            if (strings.Count == 0)
                return;

            strings.RemoveAll(item => removeContacts.Contains(item));
            strings.InsertRange(0, addContacts );
            // Distinct keeps the first occurrence, so a contact that was already typed moves to
            // the front with the new ones.
            strings = strings.Distinct().ToList();
            SetContacts(strings);
        }
        protected override void UpdateList(string word)
        {
            
            // An empty word closes the popup instead of querying the model.
            if (word.Length < 1)
            {
                ClosePopup();
                return;
            }

            _Model.SelectAsync(word, OnAsyncSelectFinished);
        }

        /// <summary>
        /// Called back by the model's SelectAsync; an empty result closes the popup, and otherwise
        /// the list is rebuilt with its first item selected.
        /// </summary>
        protected void OnAsyncSelectFinished(ISimpleContact[] contacts)
        {
            var list = contacts;
            if (list.Length == 0)
            {
                ClosePopup();
                return;
            }

            _List.Items.Clear();

            foreach (var item in list)
            {
                _List.Items.Add(item.ToNonWrapString());
            }

            _List.SelectedIndex = 0;

            OpenPopup();
        }


        /// <summary>
        /// Замена контактов в поле ввода.
        /// </summary>
        /// <param name="contacts">расчитанные контакты</param>
        /// <param name="carretIndex">позиция каретки в поле ввода</param>
        protected override void SetContactsAndCarret(List<string> contacts,int carretIndex)
        {
            var text = contacts.ArrayJoin(';'.ToString());
            setWrappedText(text, carretIndex);
        }

        protected override void ClearAll()
        {
            // Resetting ContactsEx means the next selection change finds no old contacts to strip.
            base.ClearAll();
            ContactsEx = new ISimpleContact[] { };
        }


        /// <summary>
        /// Sets the text and caret, then walks each pair of adjacent lines. When a line break falls
        /// inside an entry (neither line has a ';' at the break, and neither side looks like an
        /// address or starts with '&lt;'), a newline goes after the last ';' of the upper line so
        /// the whole entry moves down. Each insertion moves the caret forward by the newline
        /// length.
        /// </summary>
        protected void setWrappedText(string text, int carret)
        {

            _Edit.Text = text;
            _Edit.CaretIndex = carret;

            if (_Edit.LineCount < 2)
                return;

            Regex regex1 = new Regex(sipAddressExpr1);
            Regex regex2 = new Regex(sipAddressExpr2);
            int i = 0;
            // LineCount is read again on each pass because inserted newlines add lines.
            while (i < _Edit.LineCount - 1)
            {
                string a = _Edit.GetLineText(i);
                string b = _Edit.GetLineText(i + 1);
                if (
                        !a.Trim().EndsWith(";") &&
                        !b.Trim().StartsWith(";") &&
                        !regex1.IsMatch(a) &&
                        !regex2.IsMatch(b.TrimStart()) &&
                        !b.StartsWith("<")
                   )
                {
                    int iend = a.LastIndexOf(";");
                    if (iend >= 0)
                    {
                        int wrap = _Edit.GetCharacterIndexFromLineIndex(i) + iend + 1;
                        _Edit.Text = _Edit.Text.Insert(wrap, Environment.NewLine);
                        carret = carret + Environment.NewLine.Length;
                        _Edit.CaretIndex = carret;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Undoes setWrappedText: it returns the text with every newline removed and, for each line
        /// before the caret's line that starts or ends with a newline, moves the caret back by the
        /// newline length.
        /// </summary>
        protected override string getEditboxText(out int carret)
        {
            carret = _Edit.CaretIndex;
            int lineIndex = _Edit.GetLineIndexFromCharacterIndex(carret);
            for (int i = 0; i < lineIndex; i++)
            {
                string s = _Edit.GetLineText(i);
                if (s.EndsWith(Environment.NewLine))
                    carret = carret - Environment.NewLine.Length;

                if (s.StartsWith(Environment.NewLine))
                    carret = carret - Environment.NewLine.Length;
            }
            return _Edit.Text.Replace(Environment.NewLine, "");
            
        }
    }
}
