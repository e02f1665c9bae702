using System;

namespace Cylarel.Licensing.Validation
{
    /// <summary>
    /// For communication using UDP, asynchronously.
    /// </summary>
    public class UdpSocket
    {
        /// <summary>
        /// Unlike Validator, the type is resolved separately for each instance, and which type is
        /// resolved depends on the constructor used. Members are then looked up on that type.
        /// </summary>
        private Type type;
        private object udpSocket;

        /// <summary>
        /// Constructor for UdpSocket. This is used for sending messages
        /// to a listener socket.
        /// </summary>
        public UdpSocket()
        {
            // A sender is built with the resolved type's parameterless constructor, and no address
            // or port is bound here.
            type = TypeResolver.GetType(AppConstants.UDP_SOCKET);
            udpSocket = Activator.CreateInstance(type);
        }
 
        /// <summary>
        /// Use this constructor for listening socket.
        /// </summary>
        /// <param name="ip">The ip address to listen to.</param>
        /// <param name="port">The port to listen on.</param>
        public UdpSocket(string ip, int port)
        {
            // Listeners use a different resolved type. A member named below that exists on only
            // one of the two types throws MissingMethodException when it is called on the other.
            type = TypeResolver.GetType(AppConstants.UDP_LISTENER);
            udpSocket = Activator.CreateInstance(type, new object[2]{ip, port});            
        }

        /// <summary>
        /// Gets the actual instance of the udp socket object.
        /// </summary>
        public object Invoker
        {
            get
            {
                // This exposes the inner object for callers that need members not wrapped here.
                // Calls made through it bypass this class.
                return udpSocket;
            }
        }
 
        /// <summary>
        /// The port the listener socket is connected to - WARNING:
        /// this should not be used when using the socket to send 
        /// a message because it returns a random client port
        /// </summary>
        public int ListenerPort
        {
            get
            {
                System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty;
                // This cast unboxes the result, so the member must return an int.
                return (int)type.InvokeMember(AppConstants.LISTENPORT, m, null, udpSocket, null);
            }
        }

        /// <summary>
        /// Gets a value indicating a valid listener socket.
        /// </summary>
        public bool IsValidSocket
        {
            get
            {
                System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty;
                return (bool)type.InvokeMember(AppConstants.VALIDSOCK, m, null, udpSocket, null);
            }
        }


        /// <summary>
        /// Used to join a socket to a multicast grop.
        /// </summary>
        /// <param name="groupAddress">The multicast IP address of the group to join.</param>
        public void JoinMulticastGroup(string groupAddress)
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            type.InvokeMember(AppConstants.MULTICAST,  m, null, udpSocket, new object[]{groupAddress});
        }

        /// <summary>
        /// Used to StartListener a connection and indicate to the UDP  
        /// socket how many bytes to allocate for receiving messages.
        /// </summary>
        /// <param name="recieveSize">How many bytes to set aside for receiving messages.</param>
        public void StartListener(int recieveSize)
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            // This is a different member from the parameterless StartListener. Here the argument
            // sets the receive buffer size in bytes.
            type.InvokeMember(AppConstants.ISTART,  m, null, udpSocket, new object[]{recieveSize});
        }

        /// <summary>
        /// Used to start listening.
        /// </summary>
        public void StartListener()
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            type.InvokeMember(AppConstants.STARTLISTEN, m, null, udpSocket, new object[0]);
        }

        /// <summary>
        /// Used to stop listening for incoming messages.
        /// </summary>
        public void StopListener()
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            type.InvokeMember(AppConstants.STOPLISTEN, m, null, udpSocket, new object[0]);
        }


        /// <summary>
        /// Used to disconnect the socket from listening. Once Listening
        /// is stopped, then it can be disconnected.
        /// </summary>
        public void Disconnect()
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            type.InvokeMember(AppConstants.DISCONNECT, m, null, udpSocket, new object[0]);
        }
        
        /// <summary>
        /// Used to send a messages.
        /// </summary>
        /// <param name="address">The IP of the computer to send the message to.</param>
        /// <param name="port">The port on the remote computer to send the message to.</param>
        /// <param name="message">The message to send.</param>
        public void Send(string address, int port, string message)
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            // The port is boxed as int, so the target member must take an int in the second
            // position.
            type.InvokeMember(AppConstants.ISEND, m, null, udpSocket, new object[3]{ address, port, message});
        }

        /// <summary>
        /// Used to send a messages.
        /// </summary>
        /// <param name="ep">The IP Address of the computer to send the message to.</param>
        /// <param name="message">The message to send.</param>
        public void Send(System.Net.IPEndPoint ep , string message)
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            type.InvokeMember(AppConstants.UDP_SOCKET_SEND, m, null, udpSocket, new object[2]{ ep, message});
        }

        /// <summary>
        /// Used to receive messages. There is no need to call this
        /// because this is a background process. The callback will handle
        /// the response.
        /// </summary>
        public void Receive()
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            // Calling this with an empty argument array binds to a parameterless overload.
            type.InvokeMember(AppConstants.RECV, m, null, udpSocket, new object[0]);
        }



        #region Overrides


        /// <summary>
        /// Returns a string that represents the socket.
        /// </summary>
        public override string ToString()
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            string str = (string)type.InvokeMember(AppConstants.TO_STRING, m, null, udpSocket, new object[0]);            
            return str;
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>Whether the objects are equal or not.</returns>
        public override bool Equals(object obj)
        {

            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            object other = (obj is UdpSocket) ? ((UdpSocket)obj).udpSocket : obj;
            bool ret = (bool)type.InvokeMember(AppConstants.EQUALS, m, null, udpSocket, new object[]{other});            
            return ret;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>Hashcode</returns>
        public override int GetHashCode()
        {
            System.Reflection.BindingFlags m = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            return (int)type.InvokeMember(AppConstants.GET_HASHCODE, m, null, udpSocket,  new object[0]);
        }

        #endregion

    }
}
