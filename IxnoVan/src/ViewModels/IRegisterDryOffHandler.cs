/*
 * Registers a dry-off for an ear tag; the date may be null.
 */
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IRegisterDryOffHandler
    {
        Task RegisterDryOffAsync(DateTime? dryOffDate, string earTagNumber);
    }
}
