/*
 * Base form for the app's screens: after the base load, it calls the derived form's view setup and
 * then its data setup. Setting Language stores the choice globally, reloads the language library
 * and retitles the form from the entry keyed by its Name, then hands that entry to a derived-class
 * hook.
 */
using DevExpress.XtraEditors;
using System;
using Globalization;

namespace UV_TransmittanceMeter.UI
{
    public class BaseForm : XtraForm
    {
        public BaseForm()
        {
        }

        public EnumLanguage Language 
        { 
            set 
            { 
                SetLanguage(value);
            }  
            get
            {
                return GlobalLanguage.Language;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // InitView runs before InitData, so data loading can rely on controls already being
            // set up.
            InitView();
            InitData();
        }

        protected void SetLanguage(EnumLanguage language)
        {
            GlobalLanguage.Language = language;
            GlobalLanguage.LanguageLibrary = MultiLanguage.ReadLanguageXml(GlobalLanguage.Language);
            OnLanguageChanged(GlobalLanguage.LanguageLibrary);
        }


        protected void OnLanguageChanged(LanguageLibrary languageLibrary)
        {
            // If no entry matches this form's Name, the title and controls keep their current
            // text.
            FormItem formItem = languageLibrary.Forms.Find(x => x.Key == this.Name);
            if (formItem != null)
            {
                Text = formItem.Value;
                BindControlMultiLanguage(formItem);
            }
        }

        protected virtual void InitView()
        {

        }
        protected virtual void InitData()
        {

        }

        protected virtual void BindControlMultiLanguage(FormItem formItem)
        {

        }
    }
}
