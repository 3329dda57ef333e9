/*
 * Backs a page for ordering a certificate for one animal. It shows the animal's ear tag, name and
 * birth date from the navigation parameter, and lets the user choose a trademark program and a
 * broker through two selection handlers. The choices live in those handlers, not here, so the
 * TrademarkProgram and Broker texts and CanOrder read them directly. Each selection command
 * refreshes its text and re-evaluates OrderCommand, which can run only once neither choice is
 * None. Ordering passes the ear tag and both choices to the order handler.
 */
using Taldara.Components;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Navigation.Parameters;
using IxnoVan.Utilities;
using IxnoVan.ViewModels.Brokers;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
  public class MukuCertificateViewModel : ViewModelAbs, IInitializableAsync<MukuCertificationNavParam>
  {
    private readonly IDetailFormatter _detailFormatter;
    private readonly ITrademarkProgramSelectionHandler _trademarkProgramSelectionHandler;
    private readonly IBrokerSelectionHandler _brokerSelectionHandler;
    private readonly IMukuCertificationOrderHandler _mukuCertificationOrderHandler;

    /// <summary>
    /// These three fields are set only in InitializeAsync and are read-only to the view.
    /// </summary>
    private string _earTagNumber;
    private string _name;
    private string _birthDate;

    private AsyncCommand _selectTrademarkProgramCommand;
    private AsyncCommand _selectBrokerCommand;
    private AsyncCommand _orderCommand;

    public MukuCertificateViewModel(IDetailFormatter detailFormatter, ITrademarkProgramSelectionHandler trademarkProgramSelectionHandler, IBrokerSelectionHandler brokerSelectionHandler, IMukuCertificationOrderHandler mukuCertificationOrderHandler)
    {
      _trademarkProgramSelectionHandler = trademarkProgramSelectionHandler ?? throw new ArgumentNullException("trademarkProgramSelectionHandler");
      _brokerSelectionHandler = brokerSelectionHandler ?? throw new ArgumentNullException("brokerSelectionHandler");
      _mukuCertificationOrderHandler = mukuCertificationOrderHandler ?? throw new ArgumentNullException("mukuCertificationOrderHandler");
      _detailFormatter = detailFormatter ?? throw new ArgumentNullException("detailFormatter");
    }

    public virtual string EarTagNumber
    {
      get { return _earTagNumber; }
    }

    public virtual string Name
    {
      get { return _name; }
    }

    public virtual string BirthDate
    {
      get { return _birthDate; }
    }

    /// <summary>
    /// A null or empty parameter array, or a null first entry, returns before anything is set, so
    /// earlier values and selections stay as they were.
    /// </summary>
    public virtual async Task InitializeAsync(params MukuCertificationNavParam[] param)
    {
      if (param == null || param.Length == 0 || param[0] == null)
      {
        return;
      }

      _earTagNumber = param[0].EartagNumber;
      _name = param[0].Name;
      // The birth date is formatted once here, so BirthDate returns display text rather than a
      // date value.
      _birthDate = _detailFormatter.GetShortDateString(param[0].BirthDate);

      // Both selections are reset to None on each initialization so an earlier choice is not
      // carried over, and the order command starts disabled.
      _trademarkProgramSelectionHandler.SelectedTrademarkProgram = TrademarkProgramEnum.None;
      _brokerSelectionHandler.SelectedBroker = BrokerEnum.None;

      RaiseAllPropertyChanged();
      // Null-conditional because the command is created lazily on the first read of OrderCommand;
      // before that there is nothing to notify.
      _orderCommand?.RaiseCanExecuteChanged();

      await Task.CompletedTask;
    }

    public virtual string TrademarkProgram
    {
      get { return _trademarkProgramSelectionHandler.SelectedTrademarkProgram.GetTrademarkProgramText(); }
    }

    public virtual ICommand SelectTrademarkProgramCommand
    {
      get { return _selectTrademarkProgramCommand ?? (_selectTrademarkProgramCommand = new AsyncCommand(OnSelectTrademarkProgramAsync, CanSelectTrademarkProgram)); }
    }

    protected virtual bool CanSelectTrademarkProgram(object arg)
    {
      return true;
    }

    protected virtual async Task OnSelectTrademarkProgramAsync(object arg)
    {
      await _trademarkProgramSelectionHandler.SelectTrademarkProgramAsync();

      // The handler may have kept the old value (cancelled pick, or an error it caught itself), so
      // the text and the order command's availability are refreshed either way.
      RaisePropertyChanged(nameof(TrademarkProgram));
      _orderCommand?.RaiseCanExecuteChanged();
    }

    public virtual string Broker
    {
      get { return _brokerSelectionHandler.SelectedBroker.GetBrokerText(); }
    }

    public virtual ICommand SelectBrokerCommand
    {
      get { return _selectBrokerCommand ?? (_selectBrokerCommand = new AsyncCommand(OnSelectBrokerAsync, CanSelectBroker)); }
    }

    protected virtual bool CanSelectBroker(object arg)
    {
      return true;
    }

    protected virtual async Task OnSelectBrokerAsync(object arg)
    {
      await _brokerSelectionHandler.SelectBrokerAsync();

      // Same refresh as for the trademark program, because CanOrder depends on both selections.
      RaisePropertyChanged(nameof(Broker));
      _orderCommand?.RaiseCanExecuteChanged();
    }

    public virtual ICommand OrderCommand
    {
      get { return _orderCommand ?? (_orderCommand = new AsyncCommand(OnOrderAsync, CanOrder)); }
    }

    protected virtual bool CanOrder(object arg)
    {
      // Example: a program chosen but the broker still None gives false, so the order button stays
      // disabled until a broker is picked.
      return _trademarkProgramSelectionHandler.SelectedTrademarkProgram != TrademarkProgramEnum.None && _brokerSelectionHandler.SelectedBroker != BrokerEnum.None;
    }

    protected virtual async Task OnOrderAsync(object arg)
    {
      // Only the ear tag identifies the animal in the order; name and birth date are for display
      // only.
      await _mukuCertificationOrderHandler.OrderMukuCertificationAsync(_earTagNumber, _trademarkProgramSelectionHandler.SelectedTrademarkProgram, _brokerSelectionHandler.SelectedBroker);
    }
  }
}
