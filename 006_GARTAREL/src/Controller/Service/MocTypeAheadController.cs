using Shared.Common;
using Shared.Templates.TypeAhead;
using Shared.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace GARTAREL.Controller.Service
{
    /// <summary>
    /// Type-ahead controller for a ';'-separated contact list in an edit box. A click selects the
    /// whole entry under the cursor, and wrapped lines are re-broken after ';'.
    /// </summary>
    public class MocTypeAheadController<TView, TModel>: DefaultAutocompleteController<TView, TModel>
        where TView: IAutoCompeteView
        where TModel: IAutoCompeteModel
    {
        /// <summary>
        /// Matches a line that ends in word@word with an optional '&gt;'. setWrappedText uses it so
        /// it adds no break beside an address fragment.
        /// </summary>
        private static string sipAddressExpr1 = @"\w+@\w+>?$";
        /// <summary>
        /// Matches a line that starts with an optional '&lt;' and then word@word. It is the
        /// counterpart of the pattern above, applied to the following line.
        /// </summary>
        private static string sipAddressExpr2 = @"^<?\w+@\w+>?";
        // преоброзованный/очищенный список выбранных значении
        private ISimpleContact[] ContactsEx = new ISimpleContact[0];
        // отличается от ContactsEx тем что содержит плавающие значения из Editbox
        private ISimpleContact[] oldContactsEx;

        public MocTypeAheadController(TView view, TModel model) :
            base(view, model)
        {
            _Edit.PreviewMouseLeftButtonDown += _Edit_MouseLeftButtonDown;
        }

        /// <summary>
        /// With text already selected, the click is not handled, so the box keeps its default
        /// behaviour. Otherwise the click is marked handled so the box's own caret placement does
        /// not replace the selection. Any exception leaves the selection as it was, but focus and
        /// Handled are still applied.
        /// </summary>
        private void _Edit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (_Edit.SelectionLength != 0) return;

            try
            {
                var point = e.GetPosition(_Edit);
                int index = _Edit.GetCharacterIndexFromPoint(point, true);

                string text = _Edit.Text;
                if(text.Length == 0) return;

                // startIndex is the ';' before the click, or -1. After the increment below it is
                // the first character after that ';', or 0.
                int startIndex = text.Substring(0, index).LastIndexOf(";");
                int endIndex = text.IndexOf(";", index);
     
                // Достигается ли конец последнего контакта
                if (endIndex == -1)
                {
                    // endIndex is inclusive: it points at the closing ';' or the last character.
                    // Example: in "a;b;c", a click on "b" gives start 2, end 3, and the selection
                    // is "b;".
                    endIndex = text.Length - 1;
                }

                startIndex++;
                    
                // Проверим, не обрезали ли мы начало адреса
                // Случай когда в начале идет строка друпал идентификатора 
                // A <user@host.example>; B <uu <user@host.example>
                // индекс будет попадать в <user@host.example>
                if (!text.Substring(startIndex, endIndex - startIndex).Contains("<"))
                {
                    // Ищем в предыдущей строке '<'
                    // Если есть и его индекс расположен позже революционного            
                    string pretext = text.Substring(0, startIndex);
                    int temp = pretext.LastIndexOf("<");
                    int rev_temp = pretext.LastIndexOf(">");
                    // Widen only when the last '<' before the entry is not closed by a later '>'.
                    if (temp > rev_temp)
                    {
                        // увеличиваем область выделения.
                        startIndex = temp;
                    }
                }

                // Проверим, не обрезали ли мы конец адреса
                if (!text.Substring(startIndex, endIndex - startIndex).Contains(">"))
                {
                    string postText = text.Substring(endIndex);
                    int temp = postText.IndexOf("<");
                    int rev_temp = postText.IndexOf(">");
                    if (rev_temp != -1)
                    {
                        // Extend past '>' only when it comes before the next '<'. Otherwise the
                        // '>' belongs to a later entry.
                        if (rev_temp < temp || temp == -1)
                        {
                            // увеличиваем область выделения.
                            endIndex += rev_temp + 1;
                        }
                    }
                }

                _Edit.Select(startIndex, endIndex - startIndex + 1);
            }
            catch (System.Exception)
            { 
            }
            _Edit.Focus();
            e.Handled = true;
        }
        #region аналоги методов

        /// <summary>
        /// The previous contacts are kept so that their string forms can be removed before the new
        /// ones are inserted.
        /// </summary>
        protected void MocContactsSelectionChanged(ISimpleContact[] contacts) {
            oldContactsEx = ContactsEx;
            ContactsEx = contacts;

            var oldList = TypeAheadUtil.toStringList(oldContactsEx);
            var newList = TypeAheadUtil.toStringList(ContactsEx);
            ChangeContacts(oldList, newList);
        }

        /// <summary>
        /// Магия Аллаха по добавлению/удалению MOC-контактов.
        /// Возможно немного сырая функция
        /// </summary>
        /// <param name="removeContacts"> список значении для удаления </param>
        /// <param name="addContacts"> список значении добавления (!ВАЖНО, добавление идет в Head списка) </param>
        protected void ChangeContacts(List<string> removeContacts, List<string> addContacts) {
            lockedContacts.UnionWith(addContacts);

            // удаляем выделеный текст
            ClearSelectedText();

          

            // Вычисляем новый список контактов 
            int carret;
            int carretLine;
            var items = splitEditboxContacts(';', out carret, out carretLine);

            // An empty edit box writes nothing, not even addContacts.
            if(items.Count == 0) return;
            // Обрабатываем переданный список удаления
            items.RemoveAll(item => removeContacts.Contains(item));
            // Обрабатываем переданный список добавления ДОБАВЛЯЕМ В HEAD
            items.InsertRange(0, addContacts);
            // Distinct keeps the first occurrence, so added contacts stay at the head and their
            // later duplicates are dropped.
            items = items.Distinct().ToList();
 
            // Записываем контакты.
            SetContacts(items);
        }

        #endregion
        protected override void UpdateList(string word) {
            // ищем по сервиса
            if(word.Length < 1) {
                ClosePopup();
                return;
            }
            _Model.SelectAsync(word, OnAsyncSelectFinished);

        }

        /// <summary>
        /// Results replace the whole list and the first item is preselected. An empty result closes
        /// the popup instead.
        /// </summary>
        protected void OnAsyncSelectFinished(ISimpleContact[] contacts) {
            if(contacts.Length == 0) {
                ClosePopup();
                return;
            }
            this._List.Items.Clear();
            foreach (var item in contacts)
            {
                _List.Items.Add(item.ToNonWrapString());
            }
            _List.SelectedIndex = 0;
            OpenPopup();
        }

        protected override void SetContactsAndCarret(List<string> contacts, int carretIndex) {
            var text = StringExtension.ArrayJoin(contacts, ';'.ToString());
            setWrappedText(text, carretIndex);
        }

        protected override void ClearAll() {

            base.ClearAll();

            // Обнуляем сами контакты
            ContactsEx = new ISimpleContact[0];
        }

        /// <summary>
        /// Line i gets a newline after its last ';' when the entry at its end runs onto line i+1
        /// and neither side looks like an address. LineCount is read again on each pass because
        /// every insertion changes the text. The caret moves forward by the newline length on each
        /// insertion.
        /// </summary>
        protected void setWrappedText(string text, int carret) {
            _Edit.Text = text;
            _Edit.CaretIndex = carret;
            
            // Дополнительная обработка. Автоимешение конца строки после каждого выбранного элемента
            if (_Edit.LineCount >= 2)
            {
                var sipAddressExpr1 = new Regex(MocTypeAheadController<TView, TModel>.sipAddressExpr1);
                var sipAddressExpr2 = new Regex(MocTypeAheadController<TView, TModel>.sipAddressExpr2);
                for (int i = 0; i < _Edit.LineCount - 1; i++)
                {
                    string line1 = _Edit.GetLineText(i);
                    string line2 = _Edit.GetLineText(i + 1);
                    if (!line1.Trim().EndsWith(";") && !line2.Trim().StartsWith(";") &&   // Теперь переносим после ";"
                        !sipAddressExpr1.IsMatch(line1) && !sipAddressExpr2.IsMatch(line2.TrimStart()) && !line2.StartsWith("<"))
                    {
                        int index = line1.LastIndexOf(";");
                        if (index >= 0)
                        {
                            int intPos = _Edit.GetCharacterIndexFromLineIndex(i) + index + 1;

                            _Edit.Text = _Edit.Text.Insert(intPos, Environment.NewLine);
                            carret += Environment.NewLine.Length;
                            _Edit.CaretIndex = carret;
                        }
                    }
                }
            }
        }

        protected override string getEditboxText(out int carret) {
            // Так как мы паддингуем editbox
            // надо разверуть часть с 
            carret = _Edit.CaretIndex;
            // Номер строки в которой установлена каретка
            var caretLine = _Edit.GetLineIndexFromCharacterIndex(carret);
            for(int i = 0; i < caretLine; i++) {
                // вычитаем из каретки обертки
                string str = _Edit.GetLineText(i);
                if(str.EndsWith(Environment.NewLine)) {
                    carret = carret - Environment.NewLine.Length;
                }
                if(str.StartsWith(Environment.NewLine)) {
                    carret = carret - Environment.NewLine.Length;
                }
            }

            return _Edit.Text.Replace(Environment.NewLine, string.Empty);
        }
    }
}
