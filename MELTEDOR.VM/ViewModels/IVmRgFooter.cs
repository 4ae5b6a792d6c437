/*
 * Interface for view models that expose the two relay commands RgCommand and DgeCommand for
 * binding.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Services;
using PLEE.ViewModels;
using PLEE.AppServices;
using PLEE.ServiceModel;

namespace MELTEDOR.ViewModels
{
    public interface IVmRgFooter
    {
        GalaSoft.MvvmLight.Command.RelayCommand RgCommand { get; }
        GalaSoft.MvvmLight.Command.RelayCommand DgeCommand { get; }
    }
}
