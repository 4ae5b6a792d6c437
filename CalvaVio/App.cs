/*
 * Sets the shared string service's environment key, merges the theme into the app resources, then
 * takes the main page from the default container.
 */
using GalaSoft.MvvmLight.Ioc;
using PLEE.Services;
using PLEE.Views;
using Xamarin.Forms;

namespace CalvaVio
{
    public class App : MELTEDOR.App
    {
        private const string StringStoreEnvironment = "MOBILE_CalvaVio";

        public App()
        {
            SimpleIoc.Default.GetInstance<StringService>().StringStoreEnvironment = StringStoreEnvironment;
            Resources.MergedDictionaries.Add(new Theme());
            MainPage = SimpleIoc.Default.GetInstance<MainPage>();
        }
    }
}
