/*
 * Runs one device command as a write-then-poll exchange. First a reset or cancel value is written
 * to the command parameter. Then the response parameter is read until it reports a state, the
 * actual command is written if one is needed, and the response is polled again until it reports
 * completion or error. Writes and reads both report back through the provider's CommunicationDone
 * event, and commandExecutionStep decides what each result means. HandleCommand starts each run,
 * and the outcome goes to Navigator.GetCommandExecutionResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using CustomScreenInterface;
using System.Globalization;

namespace CalibrationControlLib.Helper
{
    internal class CommandHandler
    {
        #region Member Variables
        /// <summary>
        /// Used only for response reads, so that each read waits waitingTime on a background thread
        /// before the device is asked again.
        /// </summary>
        private BackgroundWorker communicator = new BackgroundWorker();
        /// <summary>
        /// Phase of the current exchange; WriteCompleted and ReadCompleted interpret a result only
        /// by this value.
        /// </summary>
        private CommandExecutionStep commandExecutionStep;
        /// <summary>
        /// Kept so that retries and the write after a reset know which command to send.
        /// </summary>
        private CommandEnumeration currentCommand;
        /// <summary>
        /// Delay in milliseconds before each read issued through the worker.
        /// </summary>
        private int waitingTime = 500;
        private int currentTrial = 0;
        /// <summary>
        /// A failed write is retried until currentTrial reaches this value, so a command gets at
        /// most 3 attempts in all.
        /// </summary>
        private int numberOfTrials = 3;
        /// <summary>
        /// Set when a read is asked for while the worker is still busy; the read starts when the
        /// worker completes.
        /// </summary>
        private bool isReadPending = false;

        private ICustomScreen parentControl;
        private GlobalDataProvider globalDataProvider;
        #endregion
        #region Constructor
        public CommandHandler(ICustomScreen parentcontrol)
        {
            parentControl = parentcontrol;
            // The provider must be a GlobalDataProvider; otherwise the 'as' cast gives null and
            // the subscription below throws.
            globalDataProvider = parentControl.GlobaldataProvider as GlobalDataProvider;
            // Results of both writes and reads arrive through this one event.
            globalDataProvider.CommunicationDone += new CommunicationCompleted(globalDataProvider_CommunicationDone);
            communicator.DoWork += new DoWorkEventHandler(communicator_DoWork);
            communicator.RunWorkerCompleted += new RunWorkerCompletedEventHandler(communicator_RunWorkerCompleted);
        }
        #endregion

        #region BGWorker
        /// <summary>
        /// Starts the read that was requested while the worker was still busy, so that read is
        /// delayed rather than lost.
        /// </summary>
        void communicator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (isReadPending)
            {
                isReadPending = false;
                this.ReadCommandExecutionResponse();
            }
        }

        /// <summary>
        /// The read's answer does not come back from here; it arrives later through
        /// CommunicationDone. An argument that is not a string list skips the read.
        /// </summary>
        void communicator_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> parameters = e.Argument as List<string>;
            if (parameters != null)
            {
                Thread.Sleep(waitingTime);
                this.globalDataProvider.globalData.MainScreen.ReadParameters(parameters);
            }
        }
        #endregion
        #region EventHandler
        /// <summary>
        /// Dispatches on the exact runtime type: a parameter list is a read result, a bool is a
        /// write result, and any other type is ignored.
        /// </summary>
        private void globalDataProvider_CommunicationDone(object result)
        {
            if (result.GetType() == typeof(List<IParameter>))
            {
                ReadCompleted(result as List<IParameter>);
            }
            else if (result.GetType() == typeof(bool))
            {
                WriteCompleted((bool)result);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Resets the trial count, so every new command gets its full number of attempts.
        /// </summary>
        public void HandleCommand(CommandEnumeration command)
        {
            currentCommand = command;
            currentTrial = 0;
            StartCommand(command);
        }
        /// <summary>
        /// Picks the first write: StartPhysicalCalibrationCommand and CancelCommand send the cancel
        /// value, and every other command sends the reset value. The command parameter must already
        /// be in the collection, or the assignment fails on null.
        /// </summary>
        private void StartCommand(CommandEnumeration command)
        {
            IParameter commandparam = globalDataProvider.globalData.Collection.GetParameterFromID(Resources.CommandParameterID);
            if (command == CommandEnumeration.StartPhysicalCalibrationCommand || command == CommandEnumeration.CancelCommand)
            {
                commandExecutionStep = CommandExecutionStep.SendingCancelCommand;
                commandparam.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CommandEnumeration.CancelCommand);
            }
            else
            {
                commandExecutionStep = CommandExecutionStep.SendingResetCommand;
                commandparam.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(CommandEnumeration.ResetCommand);
            }
            List<IParameter> parameters = new List<IParameter>();
            parameters.Add(commandparam);
            this.globalDataProvider.globalData.MainScreen.WriteParameters(parameters); 
        }
        /// <summary>
        /// A result is ignored unless it holds exactly one parameter, the response parameter, whose
        /// value parses as an integer. After an ignored result no further read or write is issued.
        /// </summary>
        public void ReadCompleted(List<IParameter> responseparams)
        {
            if (responseparams == null || responseparams.Count != 1 || responseparams[0].ParameterID != Resources.ResponseParameterID)
            {
                return;
            }
            int responseregval = 0;
            if (int.TryParse(responseparams[0].ParameterCurrentValue, NumberStyles.Any, CultureInfo.InvariantCulture, out responseregval))
            {
                if (commandExecutionStep == CommandExecutionStep.ReadingResponseRegisterForReset)
                {
                    // In the reset phase, ResetState means the reset or cancel took effect; for
                    // CancelCommand that completes the whole command.
                    if (responseregval == (int)ResponseEnumeration.ResetState)
                    {
                        if (currentCommand == CommandEnumeration.CancelCommand)
                        {
                            globalDataProvider.globalData.Navigator.GetCommandExecutionResult(true);
                        }
                        else
                        {
                            // For any other command, the actual command value is now written to
                            // the same command parameter.
                            commandExecutionStep = CommandExecutionStep.SendingActualCommand;
                            IParameter commandparam = globalDataProvider.globalData.Collection.GetParameterFromID(Resources.CommandParameterID);
                            commandparam.ParameterCurrentValue = globalDataProvider.globalData.DataProvider.CommandDataProvider(currentCommand);
                            List<IParameter> parameters = new List<IParameter>();
                            parameters.Add(commandparam);
                            this.globalDataProvider.globalData.MainScreen.WriteParameters(parameters);               
                        }
                    }
                    else if (responseregval == (int)ResponseEnumeration.UnderExecutionState)
                    {
                        // This re-read goes straight to MainScreen, so it skips the worker's delay
                        // and its busy check. Response values other than the three handled here
                        // are ignored in this phase.
                        commandExecutionStep = CommandExecutionStep.ReadingResponseRegisterForReset;
                        List<string> parameterids = new List<string>();
                        parameterids.Add(Resources.ResponseParameterID);
                        this.globalDataProvider.globalData.MainScreen.ReadParameters(parameterids);
                    }
                    else if (responseregval == (int)ResponseEnumeration.ErrorState)
                    {
                        globalDataProvider.globalData.Navigator.GetCommandExecutionResult(false);
                    }
                }
                else if (commandExecutionStep == CommandExecutionStep.ReadingResponseRegisterForCommandExecution)
                {
                    // In the execution phase, only ExecutionCompletedState and ErrorState end the
                    // command.
                    if (responseregval == (int)ResponseEnumeration.ExecutionCompletedState)
                    {
                        globalDataProvider.globalData.Navigator.GetCommandExecutionResult(true);
                    }
                    else if (responseregval == (int)ResponseEnumeration.ErrorState)
                    {
                        globalDataProvider.globalData.Navigator.GetCommandExecutionResult(false);
                    }
                    else if (responseregval == (int)ResponseEnumeration.UnderExecutionState || responseregval == (int)ResponseEnumeration.ResetState)
                    {
                        // ResetState is treated like UnderExecutionState here and polled again
                        // through the delayed read; the number of polls has no limit.
                        commandExecutionStep = CommandExecutionStep.ReadingResponseRegisterForCommandExecution;
                        this.ReadCommandExecutionResponse();
                    }
                }
            }
        }
        /// <summary>
        /// Both write phases share one trial counter. With numberOfTrials = 3, the first failure
        /// sets it to 1 and retries, the second sets it to 2 and retries, and the third sets it to
        /// 3 and reports false. A failed write of the actual command restarts from the reset or
        /// cancel write through StartCommand.
        /// </summary>
        public void WriteCompleted(bool isSuccessful)
        {
            if (commandExecutionStep == CommandExecutionStep.SendingResetCommand || commandExecutionStep == CommandExecutionStep.SendingCancelCommand)
            {
                if (isSuccessful)
                {
                    commandExecutionStep = CommandExecutionStep.ReadingResponseRegisterForReset;
                    this.ReadCommandExecutionResponse();
                }
                else
                {
                    currentTrial++;
                    if (currentTrial < numberOfTrials)
                    {
                        StartCommand(currentCommand);
                    }
                    else
                    {
                        globalDataProvider.globalData.Navigator.GetCommandExecutionResult(false);
                    }
                }
            }
            else if (commandExecutionStep == CommandExecutionStep.SendingActualCommand)
            {
                if (isSuccessful)
                {
                    commandExecutionStep = CommandExecutionStep.ReadingResponseRegisterForCommandExecution;
                    this.ReadCommandExecutionResponse();
                }
                else
                {
                    currentTrial++;
                    if (currentTrial < numberOfTrials)
                    {
                        StartCommand(currentCommand);
                    }
                    else
                    {
                        globalDataProvider.globalData.Navigator.GetCommandExecutionResult(false);
                    }
                }
            }
        }
        /// <summary>
        /// Sends every delayed poll of the response register through the single background worker.
        /// </summary>
        private void ReadCommandExecutionResponse()
        {
            if (this.communicator != null)
            {
                List<string> parameterids = new List<string>();
                parameterids.Add(Resources.ResponseParameterID);
                // The answer to the worker's read can come before the worker completes, and
                // RunWorkerAsync throws InvalidOperationException while it is busy, so the next read
                // then waits for the completion.
                if (this.communicator.IsBusy)
                {
                    isReadPending = true;
                }
                else
                {
                    this.communicator.RunWorkerAsync(parameterids);
                }
            }
        }
        #endregion
        #region Enumerations
        /// <summary>
        /// Send steps expect a write result and Reading steps expect a read result.
        /// </summary>
        private enum CommandExecutionStep
        {
            SendingResetCommand, SendingCancelCommand, SendingActualCommand,
            ReadingResponseRegisterForReset, ReadingResponseRegisterForCommandExecution
        }
        #endregion
    }
}
