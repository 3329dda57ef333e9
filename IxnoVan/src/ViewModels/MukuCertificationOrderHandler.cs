/*
 * Places a certificate order through the manager and, once the call succeeds, confirms it to the
 * user and navigates back. OrderMukuCertificationAsync hands the whole sequence to the domain task
 * handler under the certificate page title. The sequence shows a wait dialog around the manager
 * call, then picks the confirmation text by trademark program, shows it, and returns to the
 * previous page.
 */
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Text;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
  public class MukuCertificationOrderHandler : IMukuCertificationOrderHandler
  {
    private readonly IDialog _dialog;
    private readonly IDomainTaskHandler _domainTaskHandler;
    private readonly IMukuCertificateManager _manager;
    private readonly INamedNavigation _navigator;

    public MukuCertificationOrderHandler(IDialog dialog, IDomainTaskHandler domainTaskHandler, INamedNavigation navigator, IMukuCertificateManager manager)
    {
      _domainTaskHandler = domainTaskHandler ?? throw new ArgumentNullException("domainTaskHandler");
      _navigator = navigator ?? throw new ArgumentNullException("navigator");
      _dialog = dialog ?? throw new ArgumentNullException("dialog");
      _manager = manager ?? throw new ArgumentNullException("manager");
    }

    public virtual async Task OrderMukuCertificationAsync(string earTagNumber, TrademarkProgramEnum trademarkProgram, BrokerEnum broker)
    {
      // Calling ProcessOrderAsync here starts it at once, so it is already running when
      // RunSafeAsync receives the task.
      await _domainTaskHandler.RunSafeAsync(ProcessOrderAsync(earTagNumber, trademarkProgram, broker), Localized.titleMukuCertificatePage);
    }

    protected virtual async Task ProcessOrderAsync(string earTagNumber, TrademarkProgramEnum trademarkProgram, BrokerEnum broker)
    {
      await InteractiveOrderCertificationAsync(earTagNumber, trademarkProgram, broker);
      // Runs only if the order call completed without throwing, so no confirmation or navigation
      // follows a failed order.
      await OnOrderedAsync(trademarkProgram);
    }

    protected virtual async Task InteractiveOrderCertificationAsync(string earTagNumber, TrademarkProgramEnum trademarkProgram, BrokerEnum broker)
    {
      // Hiding before showing clears any wait dialog that may still be open.
      _dialog.HideWaitDialog();
      _dialog.ShowWaitDialog(Localized.msgWait);
      await _manager.OrderCertificationAsync(earTagNumber, trademarkProgram, broker);
      _dialog.HideWaitDialog();
    }

    protected virtual async Task OnOrderedAsync(TrademarkProgramEnum trademarkProgram)
    {
      // VkmaNatura gets the general confirmation followed by an extra line; every other program,
      // None included, gets the general text alone.
      string msg = trademarkProgram != TrademarkProgramEnum.VkmaNatura ? Localized.msgSentMutterKuhAnyTrademarkProgram : BuildMessageForVkmaNaturaTrademarkProgram();

      await _dialog.ShowAlertDialogAsync(msg, Localized.titleMukuCertificatePage);
      // Navigation waits until the user has closed the alert.
      await _navigator.GoBackAsync();
    }

    internal static string BuildMessageForVkmaNaturaTrademarkProgram()
    {
      // AppendLine adds a line break after each text, so the result also ends with one.
      StringBuilder msg = new StringBuilder();
      msg.AppendLine(Localized.msgSentMutterKuhAnyTrademarkProgram);
      msg.AppendLine(Localized.msgSentMutterKuhVkmaNatura);

      return msg.ToString();
    }
  }
}
