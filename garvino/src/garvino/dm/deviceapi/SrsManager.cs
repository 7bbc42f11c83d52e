using garvino.dm.deviceapi.xml;
using garvino.dm.deviceapi.xml.messages;

namespace garvino.dm.deviceapi
{
	internal sealed class SrsManager
	{
		/** List of clicker listener objects */
		private java.util.List srsListenerList = new java.util.ArrayList();
		/** List of controller listener objects */
		private java.util.List srsControllerListenerList = new java.util.ArrayList();
		private static java.util.logging.Logger logger = java.util.logging.Logger.getLogger(typeof(SrsManager).FullName);
		private ISrsCapabilities caps;
		private VersionInfo versionInfo;

		/** The maximum number of students per Roster message to send (sending too many students in a single Roster message
		 * fails no matter how big we configure the app server to accept) */
		private const int MAX_STUDENTS_PER_SEND = 400;
		/** The maximum number of questions per Test message to send (sending too many questions in a single Test message
		 * fails no matter how big we configure the app server to accept) */
		private const int MAX_QUESTIONS_PER_SEND = 40;

		/**
		 * Send a BroadcastInfoEvent to all registered listeners
		 * 
		 * @param evt The BroadcastInfoEvent to send
		 */
		internal void fireBroadcastInfo(BroadcastInfoEvent evt)
		{
			// Listeners are called while srsListenerList is locked. A listener that adds or
			// removes listeners from another thread will block until this loop ends.
			lock (srsListenerList)
			{
				for (java.util.Iterator iter = srsListenerList.iterator(); iter.hasNext();)
				{
					ISrsListener ccListener = (ISrsListener)iter.next();
					ccListener.broadcastInfo(evt);
				}
			} // End synchronized
		}

		internal void fireVersion(DeviceManagerVersionEvent evt)
		{
			// versionInfo is written and read under the lock on this, so
			// requestDeviceManagerVersion can poll it from another thread.
			lock (this)
			{
				// The event's message is copied into a new VersionInfo, so the event is not kept
				// after this call.
				versionInfo = new VersionInfo(evt.getVersionInfo().getVersion(), evt.versionInfo.getDate());
			} // End synchronized
		}

		/**
		 * Fire a ClickerJoinEvent off to registered listeners.
		 * 
		 * @param evt The ClickerJoinEvent to fire
		 */
		internal void fireClickerJoin(JoinEvent evt)
		{
			lock (srsListenerList)
			{
				for (java.util.Iterator iter = srsListenerList.iterator(); iter.hasNext();)
				{
					ISrsListener ccListener = (ISrsListener)iter.next();
					ccListener.clickerJoin(evt);
				}
			} // End synchronized
		}

		/**
		 * Fire a ClickerResponse to registered listeners.
		 * 
		 * @param evt The ClickerResponseEvent to fire
		 */
		internal void fireClickerResponse(ResponseEvent evt)
		{
			lock (srsListenerList)
			{
				for (java.util.Iterator iter = srsListenerList.iterator(); iter.hasNext();)
				{
					ISrsListener ccListener = (ISrsListener)iter.next();
					// A listener can answer with feedback. It is sent to the server right away,
					// while the listener lock is still held.
					ResponseEventFeedback feedback = ccListener.clickerResponse(evt);

					if (feedback != null)
					{
						ResponseEventFeedbackMessage message = new ResponseEventFeedbackMessage(feedback);
						DeviceManagerClient.getInstance().sendMessageToServer(message);
					}
				}
			} // End synchronized
		}

		/**
		 * Validate a start class session configuration.
		 * 
		 * @param roster The roster of students/responders in the class.
		 * @param sessionConfig The ISessionConfiguration class configuration.
		 * @throws java.lang.NullPointerException If the roster or sessionConfig is null.
		 */
		private void validateClassConfiguration(IRoster roster, ISessionConfiguration sessionConfig)
		{
			// Check roster
			validateRoster(roster);

			// Check sessionConfig
			if (sessionConfig == null)
			{
				string message = "StartClass was called with null ISessionConfiguration object!";
				logger.log(java.util.logging.Level.FINE, message);
				throw new java.lang.NullPointerException(message);
			}
		}
		/**
		 * Break down the roster so that the number of students doesn't exceed MAX_STUDENTS_PER_SEND. If it does,
		 * the students are sent in several BuildRoster messages and a new Roster without any students is returned
		 * instead of the original one.
		 * 
		 * @param roster The roster of students/responders in the class.
		 */
		private IRoster breakRosterIfGreaterThanMaxSend(IRoster roster)
		{
			try
			{
				// The roster has already passed validateRoster, so getResponders() is not null
				// here.
				int actualRosterSize = roster.getResponders().size();
				int chunkSize = MAX_STUDENTS_PER_SEND;

				if (actualRosterSize > chunkSize)
				{
					object[] copiedArray = roster.getResponders().toArray();

					// Each pass covers responders [i, i + chunkSize). If a send shrinks chunkSize,
					// later passes start from the smaller step, so the step size only goes down
					// and no responder is skipped.
					for (int i = 0; i < actualRosterSize; i = i + chunkSize)
					{
						// The batch is built from the array copy, so removing items from it on
						// retry never changes the roster.
						java.util.ArrayList list = new java.util.ArrayList();

						for (int j = 0; j < chunkSize; j++)
						{
							// Don't add anything if the index goes beyond the actual roster size (which won't normally
							//  happen though, if we calculate things right in the for loops)
							int index = i + j;
							if (index < actualRosterSize)
								list.add((IResponder)copiedArray[index]);
						} // End for each chunk
						//Send roster of upto MAX_STUDENTS_PER_SEND students
						while (!buildRoster(list, roster.getType(), (i == 0 ? true : false)))
						{
							//If sending a large list fails, make it smaller and try again
							// 0.9 is used that so that size decreases gradually, instead of jumping from 400 to 200
							int size = list.size();
							// A single responder that still fails cannot be split any further, so
							// the catch below ends the breakdown instead of retrying for ever.
							if (size <= 1)
								throw new java.io.IOException("BuildRoster failed for a single responder");
							// Dropping by ten percent steps down gradually. For example, 400
							// becomes 360, then 324, then 291, so the batch is not halved on the
							// first failure.
							chunkSize = (int)(size * 0.90);
							// A list of two gives (int)(2 * 0.9) == 1, so the batch always keeps
							// one responder.
							if (chunkSize <= 0)
								// Avoid infinite loop if list contains 0 items for some reason and chunkSize gets reset to 0 above
								chunkSize = 1;

							// Remove one or more students as a result of making the list smaller
							list.subList(chunkSize, size).clear();
						}
					} // End different chunks

					// Create a new roster without any students, so that a sessionConfig can still be sent out,
					//  even though the roster wasn't sent
					roster = new Roster(roster.getType());
				}
			}
			catch (java.lang.Exception e)
			{
				e.printStackTrace();
			}
			return roster;
		}
		/**
		 * Validate the parameter of a start class VClicker session configuration.
		 * 
		 * @param roster The roster of students/responders in the class
		 * @param sessionConfig The IVClickerSessionConfiguration class configuration
		 * @throws java.lang.NullPointerException If the roster or sessionConfig is null.
		 */
		private void validateClassConfiguration(IRoster roster, IVClickerSessionConfiguration sessionConfig)
		{
			// Check roster
			validateRoster(roster);

			// Check sessionConfig
			if (sessionConfig == null)
			{
				string message = "StartClass was called with null IVClickerSessionConfiguration object!";
				logger.log(java.util.logging.Level.FINE, message);
				throw new java.lang.NullPointerException(message);
			}
		}

		/**
		 * Send the questions of each test in BuildTests messages, broken down such that the number of questions in
		 * each message doesn't exceed MAX_QUESTIONS_PER_SEND.
		 * 
		 * @param tests The list of tests being sent
		 * @return An empty list if tests is not null, null otherwise
		 */
		private java.util.List breakTestsIfGreaterThanMaxSend(java.util.List tests)
		{
			if (tests != null)
			{
				for (int i = 0; i < tests.size(); i++)
				{
					java.util.List questions = ((ITest)tests.get(i)).getQuestions();
					// The position in the list is the test index the server files these questions
					// under.
					buildQuestionsInTest(i, questions);
				}
				// Every question has already gone out as BuildTests messages, so the start message
				// carries an empty test list. A null input is returned as null and nothing is
				// sent.
				tests = new java.util.ArrayList();
			}
			return tests;
		}

		/**
		 * Validate the parameter of a start class roster configuration.
		 * 
		 * @param roster The roster of students/responders in the class
		 * @throws java.lang.NullPointerException If the roster, roster.getResponders(), or roster.getType() is null.
		 */
		private void validateRoster(IRoster roster) {
			if (roster == null)
			{
				string message = "StartClass was called with null Roster object!";
				logger.log(java.util.logging.Level.FINE, message);
				throw new java.lang.NullPointerException(message);
			}

			if (roster.getResponders() == null)
			{
				string message = "Roster had null student list!";
				logger.log(java.util.logging.Level.FINE, message);
				throw new java.lang.NullPointerException(message);
			}

			if (roster.getType() == null)
			{
				string message = "Roster had null RosterType!";
				logger.log(java.util.logging.Level.FINE, message);
				throw new java.lang.NullPointerException(message);
			}
		}

		private bool buildRoster(java.util.Collection roster, RosterType type, bool clear)
		{
			BuildRosterMessage message = new BuildRosterMessage(roster, type, clear);
			return DeviceManagerClient.getInstance().sendMessageToServer(message);
		}

		private void buildQuestionsInTest(int testIndex, java.util.List questions)
		{
			try
			{
				if (questions != null)
				{
					int numQuestions = questions.size();
					int start = 0;
					int chunkSize = MAX_QUESTIONS_PER_SEND;
					// end is exclusive, so subList(start, end) holds the questions [start, end).
					int end = chunkSize;
					if (numQuestions < chunkSize)
					{
						// In case numQuestions is less than MAX_QUESTIONS_PER_SEND
						chunkSize = numQuestions;
						end = numQuestions;
					}
					// When there are no questions, chunkSize is 0, but the loop body never runs
					// because i < 0 is false.
					for (int i = 0; i < numQuestions; i = i + chunkSize)
					{
						java.util.List list = questions.subList(start, end);

						//Send Test with upto MAX_QUESTIONS_PER_SEND questions
						while (!buildTests(testIndex, list, (i < chunkSize ? true : false)))
						{
							//If sending a large list fails, make it smaller and try again
							// 0.9 is used that so that size decreases gradually, instead of jumping from 40 to 20
							// A single question that still fails ends the breakdown through the catch below.
							if (list.size() <= 1)
								throw new java.io.IOException("BuildTests failed for a single question");
							chunkSize = (int)(chunkSize * 0.90);
							if (chunkSize <= 0)
								// Avoid infinite loop if list contains 0 questions for some reason and chunkSize gets reset to 0 above
								chunkSize = 1;
							// The cut is clamped to numQuestions so that subList never goes past
							// the end of the list.
							end = System.Math.Min(start + chunkSize, numQuestions);
							list = questions.subList(start, end);
						}
						// start advances by the current (possibly shrunk) chunkSize. This matches
						// the size of the chunk that was just sent.
						start += chunkSize;
						// When fewer than a full chunk would remain after the next one, the next
						// chunk takes everything that is left. For example, with 95 questions and
						// a chunk size of 40, the sends are 0–40, then 40–95.
						if (end + chunkSize < numQuestions)
							end += chunkSize;
						else
							// It's the last chunk so take till the end of the list, regardless of how many questions remain in the list
							end = numQuestions;
					}
				}
			}
			catch (java.lang.Exception e)
			{
				e.printStackTrace();
			}
		}

		private bool buildTests(int testIndex, java.util.List questions, bool clear)
		{
			BuildTestsMessage message = new BuildTestsMessage(testIndex, questions, clear);
			return DeviceManagerClient.getInstance().sendMessageToServer(message);
		}

		/**
		 * Gets the VersionInfo object associated with the device
		 * @return
		 */
		internal VersionInfo getVersionInfo()
		{
			lock (this)
			{
				return this.versionInfo;
			} // End synchronized
		}

		/**
		 * Default constructor.
		 */
		public SrsManager()
		{
		}

		/**
		 * Add an object as a listener to student response events.
		 * 
		 * @param l The object to add as a listener.
		 * @return true if the object was successfully added as a listener; false otherwise.
		 */
		public bool addSrsListener(ISrsListener l)
		{
			int rc = 0;
			lock (srsListenerList)
			{
				// A listener is added only once. Adding the same listener again returns false.
				if (!srsListenerList.contains(l))
				{
					logger.info("Adding srs listener");
					rc = (srsListenerList.add(l) == true ? 1 : 0);
				}
			} // End synchronized
			return rc == 1 ? true : false;
		}

		/**
		 * Remove an object as a listener to student response events.
		 * 
		 * @param l The object to remove as a listener.
		 * @return true if the object was successfully removed as a listener; false otherwise.
		 */
		public bool removeSrsListener(ISrsListener l)
		{
			logger.info("Removing srs listener");
			lock (srsListenerList)
			{
				return srsListenerList.remove(l);
			} // End synchronized
		}

		/**
		 * Clear all objects registered as listeners.
		 */
		public void clearSrsListeners()
		{
			logger.info("Clear Srs listeners");
			lock (srsListenerList)
			{
				srsListenerList.clear();
			} // End synchronized
		}

		/**
		 * Add an object as a listener to student response events.
		 * 
		 * @param l The object to add as a listener.
		 * @return true if the object was successfully added as a listener; false otherwise.
		 */
		public bool addSrsControllerListener(ISrsControllerListener l)
		{
			int rc = 0;
			lock (srsControllerListenerList)
			{
				// Duplicates are refused here in the same way as for srs listeners.
				if (!srsControllerListenerList.contains(l))
				{
					logger.info("Adding srs controller listener");
					rc = (srsControllerListenerList.add(l) == true ? 1 : 0);
				}
			} // End synchronized
			return rc == 1 ? true : false;
		}

		/**
		 * Remove an object as a listener to student response events.
		 * 
		 * @param l The object to remove as a listener.
		 * @return true if the object was successfully removed as a listener; false otherwise.
		 */
		public bool removeSrsControllerListener(ISrsControllerListener l)
		{
			logger.info("Removing srs controller listener");
			lock (srsControllerListenerList)
			{
				return srsControllerListenerList.remove(l);
			} // End synchronized
		}

		/**
		 * Clear all objects registered as listeners.
		 */
		public void clearSrsControllerListeners()
		{
			logger.info("Clear Srs Controller listeners");
			lock (srsControllerListenerList)
			{
				srsControllerListenerList.clear();
			} // End synchronized
		}

		/**
		 * Get the count of RF receivers.
		 * 
		 * @return 1 indicating 1 RF receiver, regardless of whether actual device is connected or not
		 */
		public int getRfReceiverCount()
		{
			return 1;
		}

		/**
		 * Get the count of IR receivers.
		 * 
		 * @return 0 indicating 0 IR receivers, regardless of whether actual device is connected or not
		 */
		public int getIrReceiverCount()
		{
			return 0;
		}

		/**
		 * Set question time remaining.
		 * 
		 * @param time The amount of time in seconds to set the question for.
		 * @return true if the setQuestionTimeRemaining message was written to the server socket, false otherwise.
		 */
		public bool setQuestionTimeRemaining(double time)
		{
			SetQuestionTimeRemainingMessage message = new SetQuestionTimeRemainingMessage();
			message.setTimeRemaining(time);
			return DeviceManagerClient.getInstance().sendMessageToServer(message);
		}

		/**
		 * Get the capabilities of the device manager (hardware and software).
		 * 
		 * @return The capabilities of the device manager
		 */
		public ISrsCapabilities getSrsCapabilities()
		{
			return caps;
		}

		/**
		 * Set the capabilities of the device manager.
		 * 
		 * @param capabilities The capabilities of the device manager
		 */
		internal void setSrsCapabilities(ISrsCapabilities capabilities)
		{
			caps = capabilities;
		}

		/**
		 * Send a Roster, and SessionConfig to start the class.
		 * Causes all clickers to reset, clearing their memory and transactions.
		 * 
		 * @param roster The roster of all students/responders in the session
		 * @param sessionConfig The session configuration for the current class
		 * 
		 * @return true if the Roster, and SessionConfig messages are successfully written to the server, false otherwise.
		 */
		public bool startClass(IRoster roster, ISessionConfiguration sessionConfig)
		{
			logger.fine("Entering startClass...");
			validateClassConfiguration(roster, sessionConfig);

			// If the roster has too many students, send it in several BuildRoster messages,
			//  so that sending doesn't fail, and so that we don't 
			//  need to reconfigure the application server to allow larger messages
			logger.fine("Breaking roster...");
			roster = breakRosterIfGreaterThanMaxSend(roster);

			// The caller's configuration is wrapped in a new object before it is sent.
			SessionConfiguration finalSessionConfiguration = new SessionConfiguration(sessionConfig);

			logger.fine("Sending message...");
			StartClassWithSessionConfigMessage message = new StartClassWithSessionConfigMessage(roster, finalSessionConfiguration);
			bool result = DeviceManagerClient.getInstance().sendMessageToServer(message);
			logger.fine("Finished with startClass");
			return result;
		}

		/**
		 * Send a Roster, and VClickerSessionConfig to start a class-period.
		 * Causes all clickers to reset, clearing their memory and transactions.
		 * 
		 * @param roster The roster of all students/responders in the class
		 * @param vclickerSessionConfig The session configuration for the current class
		 * @return true if the Roster, and VClickerSessionConfig messages are successfully written to the server, false otherwise.
		    (For now, the only way to know if the messages had to be broken into multiple messages is by logs, since true/false is based in some of the messages, not all) 
		 */
		public bool startClass(IRoster roster, IVClickerSessionConfiguration vclickerSessionConfig)
		{
			logger.fine("Entering startClass...");
			validateClassConfiguration(roster, vclickerSessionConfig);

			// If the roster has too many students, send it in several BuildRoster messages,
			//  so that sending doesn't fail, and so that we don't 
			//  need to reconfigure the application server to allow larger messages
			logger.fine("Breaking roster...");
			roster = breakRosterIfGreaterThanMaxSend(roster);

			// The questions of the tests are sent in several BuildTests messages so that the 
			//  sending doesn't fail, and so that we don't need to reconfigure the application server 
			//  to allow larger messages
			logger.fine("Building tests...");

			VClickerSessionConfiguration finalVClickerSessionConfiguration = new VClickerSessionConfiguration(vclickerSessionConfig);
			java.util.List tests = vclickerSessionConfig.getTests();
			// This must run before the start message is built, because it sends every question and
			// swaps the test list for an empty one.
			tests = breakTestsIfGreaterThanMaxSend(tests);
			finalVClickerSessionConfiguration.setTests(tests);

			logger.fine("Sending message...");
			StartClassWithVClickerConfigMessage message = new StartClassWithVClickerConfigMessage(roster, finalVClickerSessionConfiguration);
			bool result = DeviceManagerClient.getInstance().sendMessageToServer(message);
			logger.fine("Finished with startClass");
			return result;
		}


		/**
		 * Send a combination of a Roster, SessionConfig and VClickerSessionConfig to start a class/session 
		 * Causes all clickers to reset, clearing their memory and transactions.
		 * 
		 * @param roster The roster of all students/responders in the class
		 * @param sessionConfig The session configuration for the current class
		 * @param vclickerSessionConfig The session configuration for the current class
		 * @return true if the Roster, and SessionConfig messages are successfully written to the server, false otherwise.
		   (For now, the only way to know if the messages had to be broken into multiple messages is by logs, since true/false is based in some of the messages, not all) 
		 */
		public bool startClass(IRoster roster, ISessionConfiguration sessionConfig, IVClickerSessionConfiguration vclickerSessionConfig)
		{
			logger.fine("Entering startClass...");
			// Only sessionConfig is checked. vclickerSessionConfig is dereferenced further down
			// without a null check.
			validateClassConfiguration(roster, sessionConfig);

			// If the roster has too many students, send it in several BuildRoster messages,
			//  so that sending doesn't fail, and so that we don't 
			//  need to reconfigure the application server to allow larger messages
			logger.fine("Breaking roster...");
			roster = breakRosterIfGreaterThanMaxSend(roster);

			SessionConfiguration finalSessionConfiguration = new SessionConfiguration(sessionConfig);

			// The questions of the tests are sent in several BuildTests messages so that the 
			//  sending doesn't fail, and so that we don't need to reconfigure the application server 
			//  to allow larger messages
			logger.fine("Building tests...");
			VClickerSessionConfiguration finalVClickerSessionConfiguration = new VClickerSessionConfiguration(vclickerSessionConfig);
			java.util.List tests = vclickerSessionConfig.getTests();
			tests = breakTestsIfGreaterThanMaxSend(tests);
			finalVClickerSessionConfiguration.setTests(tests);

			logger.fine("Sending message...");
			StartClassWithAllConfigMessage message = new StartClassWithAllConfigMessage(roster, finalSessionConfiguration, finalVClickerSessionConfiguration);
			bool result = DeviceManagerClient.getInstance().sendMessageToServer(message);
			logger.fine("Finished with startClass");
			return result;

		}

		/**
		 * End a class-session.
		 * 
		 * @return true if the EndClassMessage is sucessfully written to the server, false otherwise.
		 */
		public bool endClass()
		{
			EndClassMessage message = new EndClassMessage();
			return DeviceManagerClient.getInstance().sendMessageToServer(message);
		}

		/**
		 * Start voting.
		 * 
		 * @param tests a list of Tests
		 * @return true if the voting message is successfully written to the server, false otherwise.
		 * @throws java.lang.NullPointerException
		 */
		public bool startVoting(java.util.List tests)
		{
			if (tests == null)
			{
				string message = "The parameter tests is null!";
				logger.log(java.util.logging.Level.FINE, message);
				throw new java.lang.NullPointerException(message);
			}
			// The questions in the tests are sent in several messages because of the maximum message size.

			tests = breakTestsIfGreaterThanMaxSend(tests);
			// The second argument is true when the test list is empty, and
			// breakTestsIfGreaterThanMaxSend always makes it empty.
			StartVotingMessage votingMessage = new StartVotingMessage(tests, tests.size() <= 0 ? true : false);
			return DeviceManagerClient.getInstance().sendMessageToServer(votingMessage);
		}

		/**
		 * Start voting.
		 * 
		 * @param question the question
		 * @return true if the voting message is successfully written to the server, false otherwise.
		 */
		public bool startVoting(IQuestion question)
		{
			if (question == null)
			{
				string message = "The parameter question is null!";
				logger.log(java.util.logging.Level.FINE, message);
				throw new java.lang.NullPointerException(message);
			}

			StartVotingMessage votingMessage = new StartVotingMessage(question);
			return DeviceManagerClient.getInstance().sendMessageToServer(votingMessage);
		}


		/**
		 * End voting.
		 * 
		 * @return true if the EndVotingMessage is sucessfully written to the server, false otherwise.
		 */
		public bool endVoting()
		{
			EndVotingMessage message = new EndVotingMessage();
			bool rc = DeviceManagerClient.getInstance().sendMessageToServer(message);
			// The queued messages are dropped only after EndVoting has been handed to
			// sendMessageToServer.
			DeviceManagerClient.getInstance().clearMessageQueue();

			return rc;
		}

		/**
		 * Start homework.
		 * NOTE: THIS METHOD IS CURRENTLY UNSUPPORTED.
		 * 
		 * @param numQuestion The number of questions in the homework assignment.
		 * @return true if the StartHomeworkMessage is sucessfully written to the server, false otherwise.
		 * @throws java.lang.ArrayIndexOutOfBoundsException If numQuestions is less than 0
		 */
		public bool startHomework(int numQuestion)
		{
			if (numQuestion < 0)
			{
				string message = "The parameter numQuestion is negative!";
				logger.log(java.util.logging.Level.FINE, message);
				throw new java.lang.ArrayIndexOutOfBoundsException(message);
			}

			StartHomeworkMessage homeworkMessage = new StartHomeworkMessage();
			homeworkMessage.setNumQuestions(numQuestion);
			return DeviceManagerClient.getInstance().sendMessageToServer(homeworkMessage);

		}

		/**
		 * End homework.
		 * NOTE: THIS METHOD IS CURRENTLY UNSUPPORTED.
		 * 
		 * @return true if the EndHomeworkMessage is sucessfully written to the server, false otherwise.
		 */
		public bool endHomework()
		{
			EndHomeworkMessage message = new EndHomeworkMessage();
			return DeviceManagerClient.getInstance().sendMessageToServer(message);
		}

		/**
		 * Pause voting.
		 * 
		 * @return true if the PauseVotingMessage is sucessfully written to the server, false otherwise.
		 */
		public bool pauseVoting()
		{
			PauseVotingMessage message = new PauseVotingMessage();
			return DeviceManagerClient.getInstance().sendMessageToServer(message);
		}

		/**
		 * Resume voting.
		 * 
		 * @return true if the ResumeVotingMessage is sucessfully written to the server, false otherwise.
		 */
		public bool resumeVoting()
		{
			ResumeVotingMessage message = new ResumeVotingMessage();
			return DeviceManagerClient.getInstance().sendMessageToServer(message);
		}

		/**
		 * Power down the clickers.
		 * 
		 * @return true if the PowerDownMessage is sucessfully written to the server, false otherwise.
		 */
		public bool powerDownClickers()
		{
			PowerDownMessage message = new PowerDownMessage();
			return DeviceManagerClient.getInstance().sendMessageToServer(message);
		}

		/**
		 * Requests the version info from the Device Manager program.
		 * 
		 * @return VersionInfo object with local information filled in 
		 */
		public VersionInfo requestDeviceManagerVersion()
		{
			// The request goes out only when no version is cached. After that, the cached value is
			// returned.
			if (this.getVersionInfo() == null)
			{
				RequestDeviceManagerVersionMessage message = new RequestDeviceManagerVersionMessage();
				DeviceManagerClient.getInstance().sendMessageToServer(message);

				//Wait a small about of time to see if we can get the version
				long start = java.lang.System.currentTimeMillis();
				// The method polls for at most about one second, every 20 ms. It returns null if
				// no version event has arrived by then.
				long timeout = start + 1000;
				while (this.getVersionInfo() == null)
				{
					if (java.lang.System.currentTimeMillis() >= timeout)
					{
						break;
					}
					try
					{
						java.lang.Thread.sleep(20);
					}
					catch (java.lang.InterruptedException e)
					{
						e.printStackTrace();
					}
				}
			}
			return this.getVersionInfo();
		}
	}
}
