/*
 * Abstract base for view models that show a web page as a workflow: it takes a logger and an
 * interaction service from the default container when built, keeps the title and start address,
 * and leaves navigation handling to subclasses.
 */
using GalaSoft.MvvmLight.Ioc;
using PLEE.Platform;
using PLEE.Services;
using PLEE.ViewModels;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MELTEDOR.ViewModels
{
    public abstract class VmMeltedorWebWorkflowBase : VmStgBase
    {
        protected readonly ILogger Logger = SimpleIoc.Default.GetInstance<ILogger>();
        protected readonly InteractionService Interact = SimpleIoc.Default.GetInstance<InteractionService>();

        protected VmMeltedorWebWorkflowBase(string title, string initialUri)
        {
            Title = title;
            InitialUri = initialUri;
        }

        public string Title { get; }

        public string InitialUri { get; }

        /// <summary>
        /// Subclasses return false to stop a navigation they have handled themselves, and true to
        /// let the page load.
        /// </summary>
        public abstract Task<bool> OnNavigating(WebNavigatingEventArgs args);

        public abstract void OnNavigated(WebNavigatedEventArgs args);
    }
}
