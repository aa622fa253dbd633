CREATE TABLE MachineGroupScore (
  GroupId bigint,
  AddFormula varchar,
  SubtractFormula varchar,
  Total integer
);
