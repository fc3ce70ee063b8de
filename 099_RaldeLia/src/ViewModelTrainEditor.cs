/*
 * Passes train creation and deletion straight to TrainTrip.Insert and TrainTrip.Delete;
 * newTrainIID is whatever Insert returns through its out parameter.
 */
namespace RaldeLia
{
    class ViewModelTrainEditor
    {
        public void AddNewTrain(int numOfTrains, string trainName, bool calcArrTime, TrackTimetableEditor.NewTrain addTrainTo, int currentTrainShowID, int currentTrainIID, out int newTrainIID)
        {
            TrainTrip.Insert(numOfTrains, trainName, calcArrTime, addTrainTo, currentTrainShowID, currentTrainIID, out newTrainIID);
        }        

        public void DeleteTrain(int trainIID, int trainShowID)
        {
            TrainTrip.Delete(trainIID, trainShowID);
        }

    }
}
