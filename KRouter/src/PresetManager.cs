/*
 * Holds a preset's routing: the audio input and video input chosen for each output, with the input
 * and output counts alongside.
 */
namespace KRouter
{
    public class PresetManager
    {
        private int inputCount = 0;
        private int outputCount = 0;
        /// <summary>
        /// Changing either count does not resize the arrays.
        /// </summary>
        public int InputCount
        {
            get { return inputCount; }
            set { inputCount = value; }
        }
        public int OutputCount
        {
            get { return outputCount; }
            set { outputCount = value; }
        }
        /// <summary>
        /// Leaves both arrays null, so setVideInput and setAudioInput throw until arrays are
        /// assigned through VideoInput and AudioInput.
        /// </summary>
        public PresetManager()
        {
            this.inputCount = 0;
            this.outputCount = 0;
        }
        /// <summary>
        /// Both arrays get one slot per output, not per input, and every slot starts at -1.
        /// </summary>
        public PresetManager(int inputs, int outputs)
        {
              this.inputCount = inputs;
            this.outputCount = outputs;
            
            this.audioInput = new int[outputs];
            this.videoInput = new int[outputs];

            for (int i = 0; i < outputs;i++ )
            {
                audioInput[i] = -1;
                videoInput[i] = -1;

            }
        }
       private int[] audioInput;
       private int[] videoInput;
       /// <summary>
       /// Returns the array itself, so writes through it change this preset.
       /// </summary>
       public int[] AudioInput
       {
           get
           {
               return audioInput;
           }
           set
           {
               audioInput = value;
           }
       }
       public int[] VideoInput
       {
           get
           {
               return videoInput;
           }
           set
           {
               videoInput = value;
           }
       }

       /// <summary>
       /// output indexes the array and must be below its length; input is stored unchecked.
       /// </summary>
       public void setVideInput(int output, int input)
       {
           videoInput[output] = input;
       }
       public void setAudioInput(int output, int input)
       {
           audioInput[output] = input;
       }

       
    }
}
