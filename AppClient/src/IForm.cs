namespace AppClient
{
    /// <summary>
    /// A page that FrmMain initialises after a connect and refreshes with the model.
    /// </summary>
    public interface IForm
    {
        void InitilFrom();
        void RefreshForm();
    }

    /// <summary>
    /// A form whose texts FrmMain resets after a language change.
    /// </summary>
    public interface ILangForm
    {
        void SetLanguage();
    }
}
