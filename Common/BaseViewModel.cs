using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using GalaSoft.MvvmLight;

namespace IxtaVel.Common
{
    /// <summary>
    /// View model base of the screens: MVVM Light's ViewModelBase with an error store that the
    /// views show through INotifyDataErrorInfo.
    /// </summary>
    public class BaseViewModel : ViewModelBase, INotifyDataErrorInfo
    {
        private readonly Dictionary<string, List<string>> dErrors = new Dictionary<string, List<string>>();

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// True while any property has an error.
        /// </summary>
        public bool HasErrors
        {
            get { return dErrors.Count > 0; }
        }

        /// <summary>
        /// The errors of a property, or of all properties when no name is given.
        /// </summary>
        public IEnumerable GetErrors(string strPropertyName)
        {
            List<string> lstErrors = new List<string>();
            foreach (KeyValuePair<string, List<string>> error in dErrors)
            {
                if (string.IsNullOrEmpty(strPropertyName) || error.Key == strPropertyName)
                    lstErrors.AddRange(error.Value);
            }
            return lstErrors;
        }

        protected void AddError(string strPropertyName, string strError)
        {
            if (!dErrors.ContainsKey(strPropertyName))
                dErrors[strPropertyName] = new List<string>();
            dErrors[strPropertyName].Add(strError);
            RaiseErrorsChanged(strPropertyName);
        }

        protected void RemoveAllErrors()
        {
            List<string> lstProperties = new List<string>(dErrors.Keys);
            dErrors.Clear();
            foreach (string strPropertyName in lstProperties)
                RaiseErrorsChanged(strPropertyName);
        }

        private void RaiseErrorsChanged(string strPropertyName)
        {
            if (ErrorsChanged != null)
                ErrorsChanged(this, new DataErrorsChangedEventArgs(strPropertyName));
        }
    }
}
